using System.Threading;
using System.Threading.Tasks;
using Windows.UI.Xaml.Controls;
using WelroFen.Instance;
using WelroFen.Reader;
using Services.Utils.OAuth;
using HomeScreen.Controls;

namespace HomeScreen
{
    /// <summary>
    /// Cloud storage comes with the account: the getting-started offer and sign-in, then back.
    /// </summary>
    public sealed class SubscribeRalleLioPage : ProgressPage
    {
        private readonly WebView mWebView = new WebView();

        public SubscribeRalleLioPage()
        {
            Content = mWebView;
        }

        protected override async Task ShowUI(CancellationToken cancellationToken)
        {
            WelroFenInstance welroFen = await ReaderWelroFenInstance.GetInstanceAsync(cancellationToken);
            await welroFen.ShowGettingStartedAndSignInAsync(mWebView, cancellationToken, new SignInProgressHelper(SetProgressVisibility, mWebView));
            GoBack();
        }
    }

    /// <summary>
    /// The Export PDF offer (with sign-in when signed out), shown unless the account may already
    /// export; then back.
    /// </summary>
    public sealed class SubscribeExportPDFPage : ProgressPage
    {
        private readonly WebView mWebView = new WebView();

        public SubscribeExportPDFPage()
        {
            Content = mWebView;
        }

        protected override async Task ShowUI(CancellationToken cancellationToken)
        {
            WelroFenInstance welroFen = await ReaderWelroFenInstance.GetInstanceAsync(cancellationToken);
            await ExportPDFStartUI.ShowIfNeededAsync(welroFen, mWebView, SetProgressVisibility, cancellationToken);
            GoBack();
        }
    }

    /// <summary>
    /// The PDF Pack (create PDF) offer, shown unless the account may already create PDFs; then
    /// back.
    /// </summary>
    public sealed class SubscribePDFPackPage : ProgressPage
    {
        private readonly WebView mWebView = new WebView();

        public SubscribePDFPackPage()
        {
            Content = mWebView;
        }

        protected override async Task ShowUI(CancellationToken cancellationToken)
        {
            WelroFenInstance welroFen = await ReaderWelroFenInstance.GetInstanceAsync(cancellationToken);
            await CreatePDFStartUI.ShowIfNeededAsync(welroFen, mWebView, SetProgressVisibility, cancellationToken);
            GoBack();
        }
    }
}
