namespace JalvoZa
{
    partial class NetworkErrorView
    {
        /// <summary>
        /// Lets go of the web view: its handlers are removed and its visibility from before the
        /// error page is put back. A second call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (mWebView != null)
            {
                mWebView.DOMContentLoaded -= OnDOMLoaded;
                mWebView.NavigationStarting -= LinkFollowed;
                mWebView.Visibility = mInitialVisibility;
                mWebView = null;
            }
        }
    }
}
