using Services.Utils.OAuth;
using WelroFen.Instance;

namespace HomeScreen
{
    /// <summary>
    /// Cloud storage comes with the account: the getting-started offer and sign-in, then back.
    /// </summary>
    public sealed class SubscribeRalleLioPage : AccountWebPage
    {
        public SubscribeRalleLioPage()
            : base((welroFen, webView, showProgress, cancellationToken) =>
                welroFen.ShowGettingStartedAndSignInAsync(webView, cancellationToken, new SignInProgressHelper(showProgress, webView)))
        {
        }
    }

    /// <summary>
    /// The Export PDF offer (with sign-in when signed out), shown unless the account may already
    /// export; then back.
    /// </summary>
    public sealed class SubscribeExportPDFPage : AccountWebPage
    {
        public SubscribeExportPDFPage()
            : base((welroFen, webView, showProgress, cancellationToken) =>
                ExportPDFStartUI.ShowIfNeededAsync(welroFen, webView, showProgress, cancellationToken))
        {
        }
    }

    /// <summary>
    /// The PDF Pack (create PDF) offer, shown unless the account may already create PDFs; then
    /// back.
    /// </summary>
    public sealed class SubscribePDFPackPage : AccountWebPage
    {
        public SubscribePDFPackPage()
            : base((welroFen, webView, showProgress, cancellationToken) =>
                CreatePDFStartUI.ShowIfNeededAsync(welroFen, webView, showProgress, cancellationToken))
        {
        }
    }
}
