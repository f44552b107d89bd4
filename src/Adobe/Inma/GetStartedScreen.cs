/*
 * Shows a bundled, locale-specific get-started page in a WebView and turns the user's choice of
 * link into a Response. ShowAsync builds the screen, whose constructor subscribes OnDOMLoaded,
 * navigates and hands back the task from the completion source. Once the DOM loads, the page's
 * link targets are rewritten and LinkFollowed is attached. The next navigation attempt is then
 * cancelled and mapped to a Response. ShutDown, registered with the completion source and the
 * token, detaches both handlers, stops the WebView and drops the fields.
 */
using Adobe.Utils.Async;
using JalvoZa;
using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.UI.Xaml.Controls;

namespace Adobe.Inma
{
    internal sealed class GetStartedScreen
    {
        public enum Response
        {
            kNone = -1,
            kCreateAccount = 1,
            kSignIn = 2
        };

        private Uri mUriPage;
        private Task<GetStartedScreen.Response> mTask;
        private CancellationToken mToken;
        private TaskCompletionSource<GetStartedScreen.Response> mTaskCompletionSource;

        public static Task<GetStartedScreen.Response> ShowAsync(WebView webView, CancellationToken token)
        {
            var screen = new GetStartedScreen(webView, token);
            return screen.mTask;
        }

        private GetStartedScreen(WebView webView, CancellationToken token)
        {
            webView.DOMContentLoaded += OnDOMLoaded;
            this.mToken = token;
            mTaskCompletionSource = new TaskCompletionSource<Response>();
            // Callers get the task returned by AttachCompletionHandler, not the raw completion
            // source task, and ShutDown is the handler given to it along with the token.
            mTask = mTaskCompletionSource.AttachCompletionHandler(token, () =>
            {
                ShutDown(webView);
            });
            string locale = Utils.LocaleUtils.GetLocaleAndroid();
            var urlString = string.Format("ms-appx-web:///Assets/raw-{0}/adc_readermobile_getstarted.html", locale);
            mUriPage = new Uri(urlString);
            webView.Visibility = Windows.UI.Xaml.Visibility.Visible;
            webView.Navigate(mUriPage);
        }

        private async void OnDOMLoaded(WebView webView, WebViewDOMContentLoadedEventArgs args)
        {
            await mTaskCompletionSource.WrapCallAsync(async () =>
            {
                // The page's "readermobile:" links become "about:" links, which the WebView hands
                // to LinkFollowed instead of failing on an unknown scheme.
                await WebPageLinkFixer.FixUp(webView, mToken);
                // Attached only after the rewrite finishes, so navigations started before that
                // point are not intercepted.
                webView.NavigationStarting += LinkFollowed;
            });
        }

        private const string kSignInLink = "about:signin";
        private const string kCreateAccountLink = "about:createaccount";

        private void LinkFollowed(WebView webView, WebViewNavigationStartingEventArgs args)
        {
            // The page itself is never left; the followed link only gives the answer.
            args.Cancel = true;
            // Every intercepted navigation yields a Response. A null Uri or any link other than
            // the two constants gives kNone. Matching ignores case, so "ABOUT:SignIn" gives
            // kSignIn.
            mTaskCompletionSource.SetResult(() =>
            {
                var link = args.Uri != null ? args.Uri.OriginalString : null;
                if (string.Equals(link, kSignInLink, StringComparison.OrdinalIgnoreCase))
                {
                    return Response.kSignIn;
                }
                if (string.Equals(link, kCreateAccountLink, StringComparison.OrdinalIgnoreCase))
                {
                    return Response.kCreateAccount;
                }
                return Response.kNone;
            });
        }

        private void ShutDown(WebView webView)
        {
            if (webView != null)
            {
                webView.DOMContentLoaded -= OnDOMLoaded;
                webView.NavigationStarting -= LinkFollowed;

                webView.Stop();
            }
            mTaskCompletionSource = null;
            mUriPage = null;
            mTask = null;
        }
    }
}
