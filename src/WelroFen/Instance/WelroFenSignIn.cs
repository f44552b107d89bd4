/*
 * Runs interactive sign-in inside a WebView, first showing a getting-started screen if asked. It
 * then repeats a network sign-in attempt until it succeeds, is cancelled, or fails with an error
 * other than lost connectivity. Each attempt connects if needed, loads the authorization or
 * account-creation page, waits for a navigation to the redirect URI and passes that URI on as the
 * authorization code, reporting progress at each step. Cookies are deleted the first time each
 * http or https host is reached during a sign-in. Those hosts are tracked in a static list shared
 * by all calls.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WelroFen.Reader;
using Services.Utils.OAuth;
using Windows.Web.Http;
using Windows.Web.Http.Filters;
using Windows.UI.Xaml.Controls;
using System.Runtime.InteropServices.WindowsRuntime;
using Services.Utils.Http;
using Adobe.Utils;

namespace WelroFen.Instance
{
	public static class WelroFenSignIn
	{
		public static Task SignInAsync(this WelroFenInstance welroFen, WebView webView, CancellationToken token, IProgress<SignInStatus> progress)
		{
			return DoSignInAsync(welroFen, webView, false, token, progress);
		}

		public static Task ShowGettingStartedAndSignInAsync(this WelroFenInstance welroFen, WebView webView, CancellationToken token, IProgress<SignInStatus> progress)
		{
			return DoSignInAsync(welroFen, webView, true, token, progress);
		}

		private static async Task DoSignInAsync(WelroFenInstance welroFen, WebView webView, bool showGettingStarted, CancellationToken token, IProgress<SignInStatus> progress)
		{
			// When already signed in nothing happens, and no progress is reported.
			if (!welroFen.SignedIn)
			{
				if (mHostsVisited == null)
				{
					mHostsVisited = new List<String>();
				}
				else
				{
					mHostsVisited.Clear();
				}

				Adobe.Inma.GetStartedScreen.Response response;

				if (showGettingStarted)
				{
					response = await Adobe.Inma.GetStartedScreen.ShowAsync(webView, token);
				}
				else
				{
					response = Adobe.Inma.GetStartedScreen.Response.kSignIn;
				}

				while (true)
				{
					// Each retry first waits for network availability on the WebView, so a dropped
					// connection comes back here instead of failing the sign-in.
					await JalvoZa.NetworkErrorPage.WaitForNetwork(webView, token);

					try
					{
						await DoNetworkSignInAsync(response, welroFen, webView, token, progress);
						break;
					}
					catch (Exception e)
					{
						// The lost connection may arrive wrapped by the JSON read or the error map.
						if (!e.IsType<NetworkNotConnectedException>())
						{
							throw;
						}
					}
				}
			}
		}


		private static async Task DoNetworkSignInAsync(Adobe.Inma.GetStartedScreen.Response response, WelroFenInstance welroFen, WebView webView, CancellationToken token, IProgress<SignInStatus> progress)
		{
			if (!welroFen.Connected)
			{
				progress.Report(SignInStatus.kConnecting);
				await welroFen.ConnectAsync(token);
				progress.Report(SignInStatus.kConnected);
			}

			progress.Report(SignInStatus.kSigningIn);
			// Any getting-started response other than kSignIn opens the account-creation page.
			Uri uri = response == Adobe.Inma.GetStartedScreen.Response.kSignIn ? welroFen.AuthorizationURI : welroFen.CreateAccountURI;
			
			// A handler is attached on every attempt, and it looks only at http and https
			// navigations.
			webView.NavigationStarting += (wView, eArgs) =>
			{
				if(eArgs.Uri == null || (eArgs.Uri.Scheme != "https" && eArgs.Uri.Scheme != "http"))
				{
					return;
				}

				if(!mHostsVisited.Contains(eArgs.Uri.Host))
				{
					mHostsVisited.Add(eArgs.Uri.Host);
					ClearAllCookies(eArgs.Uri);
				}
			};
			
			var screen = new SignInScreen(webView, uri, IsRedirectUri, token);

			await screen.ShowSignInScreenTask;

			token.ThrowIfCancellationRequested();

			progress.Report(SignInStatus.kSignInScreenIsShowing);
			var redirectUri = await screen.AuthenticateTask;

			token.ThrowIfCancellationRequested();

			progress.Report(SignInStatus.kAuthorized);
			await welroFen.SetAuthorizationCode(redirectUri, token);

			progress.Report(SignInStatus.kSignedIn);            
		}


		private static void ClearAllCookies(Uri uri)
		{
			var cookieManager = new HttpBaseProtocolFilter().CookieManager;
			foreach (var cookie in cookieManager.GetCookies(uri))
			{
				cookieManager.DeleteCookie(cookie);
			}
		}

        static List<String> mHostsVisited;

		/// <summary>
		/// This is a prefix match, so a redirect that carries a query string still counts.
		/// </summary>
		private static bool IsRedirectUri(Uri uri)
		{
			return uri.AbsoluteUri.StartsWith(WelroFenConstants.REDIRECT_URI.AbsoluteUri);
		}
    }
}
