using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.UI.Xaml.Controls;

namespace Adobe.Utils
{
    public static class WebViewExtensions
    {
        /// <summary>
        /// Runs a script body (which ends in "return ...") inside the loaded page and gives back
        /// its result as text.
        /// </summary>
        public static Task<string> ExecuteJavaScriptAsync(this WebView webView, string script, CancellationToken cancellationToken)
        {
            string call = "String((function() {" + script + "})())";
            return webView.InvokeScriptAsync("eval", new[] { call }).AsTask(cancellationToken);
        }
    }
}
