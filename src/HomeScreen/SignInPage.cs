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
    /// Signs in to the cloud account in a web view, then goes back.
    /// </summary>
    public sealed class SignInPage : ProgressPage
    {
        private readonly WebView mWebView = new WebView();

        public SignInPage()
        {
            Content = mWebView;
        }

        protected override async Task ShowUI(CancellationToken cancellationToken)
        {
            WelroFenInstance welroFen = await ReaderWelroFenInstance.GetInstanceAsync(cancellationToken);
            await welroFen.SignInAsync(mWebView, cancellationToken, new SignInProgressHelper(SetProgressVisibility, mWebView));
            GoBack();
        }
    }
}
