/*
 * Holds a WebView and offers a debug-only step that attaches handlers to its loading, navigation,
 * frame, script and content events. Every handler body is empty, so attached events have no
 * effect. Dispose only drops the stored reference.
 */
using System.Diagnostics;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;

namespace Adobe.Utils
{
    class WebViewDebugLogger : System.IDisposable
    {
        /// <summary>
        /// Only stores the reference. No handlers are attached until Register runs.
        /// </summary>
        public WebViewDebugLogger(WebView webView)
        {
            mWebView = webView;
        }

        /// <summary>
        /// Because of Conditional("DEBUG"), calls to Register are left out of builds where the
        /// DEBUG symbol is not defined.
        /// </summary>
        [Conditional("DEBUG")]
        private void Register()
        {
            mWebView.ContentLoading += ContentLoading;
            mWebView.DOMContentLoaded += DOMContentLoaded;
            mWebView.FrameContentLoading += FrameContentLoading;
            mWebView.FrameDOMContentLoaded += FrameDOMContentLoaded;
            mWebView.FrameNavigationCompleted += FrameNavigationCompleted;
            mWebView.FrameNavigationStarting += FrameNavigationStarting;
            mWebView.LongRunningScriptDetected += LongRunningScriptDetected;
            mWebView.NavigationStarting += NavigationStarting;
            mWebView.NavigationCompleted += NavigationCompleted;
            mWebView.ScriptNotify += ScriptNotify;
            mWebView.UnsafeContentWarningDisplaying += UnsafeContentWarningDisplaying;
            // UnviewableContentIdentified is an instance method, so this subscription gives the
            // WebView a reference to this logger. The other handlers are static.
            mWebView.UnviewableContentIdentified += UnviewableContentIdentified;
        }

        /// <summary>
        /// Clears the stored reference; a second call finds null and does nothing. Handlers already
        /// attached by Register are not removed from the WebView here.
        /// </summary>
        public void Dispose()
        {
            if (mWebView != null)
            {
                mWebView = null;
            }
        }

        /// <summary>
        /// The handler bodies are empty, so each event reaches them without any effect.
        /// </summary>
        static void ContentLoading(WebView sender, WebViewContentLoadingEventArgs args)
        {
        }

        static void DOMContentLoaded(WebView sender, WebViewDOMContentLoadedEventArgs args)
        {
        }

        static void FrameContentLoading(WebView sender, WebViewContentLoadingEventArgs args)
        {
        }

        static void FrameDOMContentLoaded(WebView sender, WebViewDOMContentLoadedEventArgs args)
        {
        }

        static void FrameNavigationCompleted(WebView sender, WebViewNavigationCompletedEventArgs args)
        {
        }

        static void FrameNavigationStarting(WebView sender, WebViewNavigationStartingEventArgs args)
        {
        }

        static void LongRunningScriptDetected(WebView sender, WebViewLongRunningScriptDetectedEventArgs args)
        {
        }

        static void NavigationCompleted(WebView sender, WebViewNavigationCompletedEventArgs args)
        {
        }

        static void NavigationStarting(WebView sender, WebViewNavigationStartingEventArgs args)
        {
        }

        /// <summary>
        /// Declares sender as object rather than WebView, unlike the other handlers.
        /// </summary>
        static void ScriptNotify(object sender, NotifyEventArgs args)
        {
        }

        static void UnsafeContentWarningDisplaying(WebView sender, object args)
        {
        }

        void UnviewableContentIdentified(WebView sender, WebViewUnviewableContentIdentifiedEventArgs args)
        {
        }

        /// <summary>
        /// Set by the constructor and cleared by Dispose.
        /// </summary>
        private WebView mWebView;
    }
}
