using Services.Utils.OAuth;
using WelroFen.Instance;

namespace HomeScreen
{
    /// <summary>
    /// Signs in to the cloud account in a web view, then goes back.
    /// </summary>
    public sealed class SignInPage : AccountWebPage
    {
        public SignInPage()
            : base((welroFen, webView, showProgress, cancellationToken) =>
                welroFen.SignInAsync(webView, cancellationToken, new SignInProgressHelper(showProgress, webView)))
        {
        }
    }
}
