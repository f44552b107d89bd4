/*
 * Extends a OneDrive instance with an interactive sign-in that drives a WebView through the
 * authorization page. SignInAsync does nothing when the instance is already signed in. Otherwise
 * it waits for the network and repeats the whole sign-in after any attempt that fails with a
 * NetworkNotConnectedException, rethrowing any other error. Each attempt connects, builds the
 * authorization URI for the update and offline access scopes, and shows the sign-in page. It then
 * waits for the redirect and hands the redirect URI to the instance to finish authorization,
 * reporting progress at each step.
 */
using Services.Utils.OAuth;
using System;
using System.Threading.Tasks;
using Windows.Networking.Connectivity;
using Windows.UI.Xaml.Controls;
using Adobe.Utils;
using Adobe.Utils.Serialization;
using Services.Utils.Http;
using System.Threading;
using OneDrive.API.REST;

namespace OneDrive.Instance.REST
{
    public static class OneDriveSignIn
    {
        public static async Task SignInAsync(this OneDriveInstance oneDrive, WebView webView, CancellationToken token, IProgress<SignInStatus> progress)
        {
            if (!oneDrive.SignedIn)
            {
                // Errors other than a lost network leave through the rethrow, so the loop repeats
                // only after a network failure and ends on the first attempt that completes.
                while (true)
                {
                    await JalvoZa.NetworkErrorPage.WaitForNetwork(webView, token);
                    try
                    {
                        await DoNetworkSignInAsync(oneDrive, webView, token, progress);
                        break;
                    }
                    catch (Exception e)
                    {
                        if (!e.IsType<NetworkNotConnectedException>())
                        {
                            throw;
                        }
                    }
                }
            }
        }

        private static async Task DoNetworkSignInAsync(OneDriveInstance oneDrive, WebView webView, CancellationToken token, IProgress<SignInStatus> progress)
        {
            await JalvoZa.NetworkErrorPage.WaitForNetwork(webView, token);

            progress.Report(SignInStatus.kConnecting);
            await oneDrive.ConnectAsync(token);
            progress.Report(SignInStatus.kConnected);

            LiveApiScope[] scopes = new[] { LiveApiScope.kSkydriveUpdate, LiveApiScope.kOfflineAccess };
            progress.Report(SignInStatus.kSigningIn);
            var AuthorizationURI = oneDrive.GetAuthorizationURI(scopes);
            
            // The page counts as finished when the browser reaches a URI starting with the redirect
            // address the authorization request names, and that URI is handed back as the result.
            var signInPage = new SignInScreen(webView, AuthorizationURI, (uri) => { return uri.AbsoluteUri.StartsWith(OneDrive.Reader.ReaderOneDriveParams.kRedirectUri); }, token);

            await signInPage.ShowSignInScreenTask;
            // Cancellation is checked after each await so that a cancelled sign-in stops before
            // the next status is reported.
            token.ThrowIfCancellationRequested();

            progress.Report(SignInStatus.kSignInScreenIsShowing);

            Uri redirectUri = await signInPage.AuthenticateTask;
            token.ThrowIfCancellationRequested();

            progress.Report(SignInStatus.kAuthorized);
            await oneDrive.SetAuthorizationCode(redirectUri, token);
            progress.Report(SignInStatus.kSignedIn);
        }
    }
}
