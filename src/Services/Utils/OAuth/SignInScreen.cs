/*
 * Drives a sign-in page in a WebView and reports two outcomes as tasks. The constructor navigates
 * to the given URI. The first completed load completes ShowSignInScreenTask and starts watching
 * later navigations. Each later navigation either opens a "newwindow?" link in the system browser
 * or, when the redirect listener accepts the URI, ends AuthenticateTask with that URI.
 * ShutDownAuthenticationTask clears the state, detaches the handlers and cancels whichever task is
 * still pending.
 */
using System;
using System.Threading;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Windows.System;
using System.Threading.Tasks;
using Adobe.Utils.Async;

namespace Services.Utils.OAuth
{
	sealed class SignInScreen
	{
		Func<Uri, bool> mRedirectUriListener;
		CancellationToken? mToken;
		TaskCompletionSource<bool> mShowSignInScreenTask;
		TaskCompletionSource<Uri> mAuthenticateTask;

		public SignInScreen
		(
		    WebView          webView,
			Uri              uri,
			Func<Uri, bool>  redirectUriListener,
			CancellationToken token
		)
		{
			mRedirectUriListener = redirectUriListener;
			mToken = token;
			mShowSignInScreenTask = new TaskCompletionSource<bool>();
			mAuthenticateTask = new TaskCompletionSource<Uri>();
			// Registered before navigation starts so teardown is tied to the authentication task
			// and the token from the start.
			mAuthenticateTask.AttachCompletionHandler(token, () => ShutDownAuthenticationTask(webView));
			// Subscribed before Navigate so the first completion can't be missed.
			webView.NavigationCompleted += OnNavigationCompleted;
			webView.Navigate(uri);
		}

		/// <summary>
		/// Removing a handler that was never added has no effect, so this can run at any stage.
		/// TrySetCanceled leaves a task that already has a result unchanged. Afterwards both task
		/// properties throw NullReferenceException, so read them before teardown.
		/// </summary>
		void ShutDownAuthenticationTask(WebView webView)
		{
			// Kept in locals because the fields are cleared before the tasks are cancelled.
			TaskCompletionSource<bool> someShowSignInScreenTask = mShowSignInScreenTask;
			TaskCompletionSource<Uri> someAuthenticateTask = mAuthenticateTask;

			mRedirectUriListener = null;
			mToken = null;
			mShowSignInScreenTask = null;
			mAuthenticateTask = null;
			if (webView != null)
			{
				webView.NavigationCompleted -= OnNavigationCompleted;
				webView.NavigationStarting -= OnNavigationStarting;
				webView.NavigationCompleted -= OnAuthenticationCompleted;
				webView.Stop();
			}
			if (someShowSignInScreenTask != null)
			{
				someShowSignInScreenTask.TrySetCanceled();
			}
			if (someAuthenticateTask != null)
			{
				someAuthenticateTask.TrySetCanceled();
			}
		}

		public Task ShowSignInScreenTask
		{
			get { return mShowSignInScreenTask.Task; }
		}

		/// <summary>
		/// The first completed load shows the sign-in screen: the handler removes itself, starts
		/// the listening handlers once and completes ShowSignInScreenTask.
		/// </summary>
		void OnNavigationCompleted(WebView webView, WebViewNavigationCompletedEventArgs args)
		{
			webView.NavigationCompleted -= OnNavigationCompleted;
			mAuthenticateTask.WrapCall
			(
				delegate
				{
					StartListeningForAuthentication(webView);
				}
			);
			mShowSignInScreenTask.TrySetResult(true);
		}

		public Task<Uri> AuthenticateTask
		{
			get { return mAuthenticateTask.Task; }
		}

		void StartListeningForAuthentication(WebView webView)
		{
			webView.NavigationStarting += OnNavigationStarting;
			webView.NavigationCompleted += OnAuthenticationCompleted;
		}

		void OnNavigationStarting(WebView sender, WebViewNavigationStartingEventArgs eArg)
		{
			Uri redirectUri = null;

			mAuthenticateTask.WrapCall
			(
				delegate
				{
					var uri = eArg.Uri;
					if (uri == null)
					{
						return;
					}

                    // The new-window check runs before the redirect listener, so such links never
                    // reach it.
                    if (OpenLinkInNewWindow(eArg.Uri))
                    {
                        eArg.Cancel = true;
                        return;
                    }

                    if (!mRedirectUriListener(uri))
					{
						return;
					}

					redirectUri = uri;
				}
			);

			// Null means the URI was not the redirect, so navigation continues.
			if (redirectUri == null)
			{
				return;
			}

			mAuthenticateTask.SetResult
			(
				delegate
				{
					// The redirect page itself is not loaded; only its URI is returned.
					eArg.Cancel = true;
					return redirectUri;
				}
			);
        }

        /// <summary>
        /// Returns true when the path and query contain "newwindow?". The value after "?new_url="
        /// is URL-decoded, and if it is a well-formed absolute URI it replaces the original as the
        /// one to launch.
        /// </summary>
        private bool OpenLinkInNewWindow(Uri uri)
        {
            string sUrl = string.Empty;
            bool bResult = false;

            if (uri.IsAbsoluteUri)
            {
                sUrl = uri.AbsoluteUri;
            }
            else
            {
                sUrl = uri.OriginalString;
            }

            if (!String.IsNullOrEmpty(sUrl))
            {
                string sAbsUriPath = (uri.IsAbsoluteUri) ? uri.PathAndQuery : uri.OriginalString;

                if (sAbsUriPath.ToLower().IndexOf("newwindow?", StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    bResult = true;
                    sUrl = System.Net.WebUtility.UrlDecode(sAbsUriPath.Substring(sAbsUriPath.IndexOf("?new_url=")+9));
                    Uri launcherUri = uri;

                    if (Uri.IsWellFormedUriString(sUrl, UriKind.Absolute))
                    {
                        launcherUri = new Uri(sUrl);
                    }

                    // Not awaited; the navigation is cancelled whether or not the launch succeeds.
                    // Only web links go to the system browser; a link of any other scheme is
                    // dropped.
                    if (launcherUri.IsAbsoluteUri && (launcherUri.Scheme == Uri.UriSchemeHttp || launcherUri.Scheme == Uri.UriSchemeHttps))
                    {
                        Launcher.LaunchUriAsync(launcherUri);
                    }
                }
            }

            return bResult;
        }

		/// <summary>
		/// Runs after each later page load and checks connectivity; it does nothing once teardown
		/// has cleared the task.
		/// </summary>
		void OnAuthenticationCompleted(WebView sender, WebViewNavigationCompletedEventArgs args)
		{
			if (mAuthenticateTask == null)
			{
				return;
			}
			mAuthenticateTask.WrapCall
			(
				delegate
				{
					Network.Verify();
				}
			);
		}
	}
}
