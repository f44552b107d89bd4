/*
 * Shows a localized network error page inside a WebView and treats any navigation the page
 * attempts as a tap on Retry. The HTML is read once from an app asset, its placeholders are filled
 * with localized strings, and the result is cached in a static field for later instances. The
 * constructor hooks DOMContentLoaded before navigating to the HTML. After the page loads, the
 * handler is swapped for NavigationStarting, which cancels each navigation and raises RetryButton.
 */
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace JalvoZa
{
    /// <summary>
    /// Helper to display network error in a webview.
    /// </summary>
    partial class NetworkErrorView : IDisposable
    {
        public delegate void RetryButtonDelegate(NetworkErrorView sender);
        public event RetryButtonDelegate RetryButton;

        /// <summary>
        /// Async factory method.
        /// </summary>
        public static async Task<NetworkErrorView> CreateAsync(WebView webView, CancellationToken cancellationToken)
        {
            var html = await GetHtmlAsync(cancellationToken);
            return new NetworkErrorView(webView, html);
        }

        /// <summary>
        /// DOMContentLoaded is subscribed before NavigateToString so that the load of this page
        /// cannot be missed.
        /// </summary>
        private NetworkErrorView(WebView webView, string html)
        {
            mWebView = webView;

            webView.DOMContentLoaded += OnDOMLoaded;
            webView.NavigateToString(html);

            // Keeps the visibility the caller had set before the view is forced to Visible.
            mInitialVisibility = webView.Visibility;
            webView.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// NavigationStarting is only hooked after the page's own load, so navigating to the error
        /// HTML is neither cancelled nor reported as a retry.
        /// </summary>
        private void OnDOMLoaded(WebView webView, WebViewDOMContentLoadedEventArgs args)
        {
            webView.DOMContentLoaded -= OnDOMLoaded;

            // event is one time only, so change handler.
            webView.NavigationStarting += LinkFollowed;
        }

        private void LinkFollowed(WebView webView, WebViewNavigationStartingEventArgs args)
        {
            // The target URI is never inspected: every link cancels navigation, keeping the error
            // page shown, and counts as a retry.
            args.Cancel = true;

            if (RetryButton != null)
            {
                RetryButton(this);
            }
        }

        private static string sHTML;

        private async static Task<string> GetHtmlAsync(CancellationToken cancellationToken)
        {
            if (sHTML == null)
            {
                // Load if first time.
                var uri = new Uri("ms-appx:///Assets/raw/adc_errorpage.html");
                StorageFile file = await StorageFile.GetFileFromApplicationUriAsync(uri);

                // Cancellation is checked only after each await, so an OperationCanceledException
                // leaves sHTML unset for the next call.
                cancellationToken.ThrowIfCancellationRequested();

                var html = await FileIO.ReadTextAsync(file, Windows.Storage.Streams.UnicodeEncoding.Utf8);

                cancellationToken.ThrowIfCancellationRequested();

                // Do replacements.
                var builder = new StringBuilder(html);

                var errorString = App.LocalizedResource.GetString("IDS_NETWORK_ERROR");
                builder.Replace("$ERROR_STRING$", errorString);

                var retryString = App.LocalizedResource.GetString("IDS_CLOUD_TAP_TO_RETRY_STR");
                builder.Replace("$RETRY_STRING$", retryString);

                // This is a hack. Because platform intercepts and converts to https.
                builder.Replace("readermobile:", "about:");

                sHTML = builder.ToString();
            }
            return sHTML;
        }

        private WebView mWebView;
        private Visibility mInitialVisibility;
    }
}
