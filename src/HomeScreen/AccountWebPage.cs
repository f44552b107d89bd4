using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.UI.Xaml.Controls;
using WelroFen.Instance;
using WelroFen.Reader;
using HomeScreen.Controls;

namespace HomeScreen
{
    /// <summary>
    /// A page of the cloud account (sign-in or an offer): runs its step in the page's web view,
    /// with the page's progress indicator, then goes back.
    /// </summary>
    public abstract class AccountWebPage : ProgressPage
    {
        private readonly WebView mWebView = new WebView();
        private readonly Func<WelroFenInstance, WebView, Action<bool>, CancellationToken, Task> mStep;

        protected AccountWebPage(Func<WelroFenInstance, WebView, Action<bool>, CancellationToken, Task> step)
        {
            mStep = step;
            Content = mWebView;
        }

        protected override async Task ShowUI(CancellationToken cancellationToken)
        {
            WelroFenInstance welroFen = await ReaderWelroFenInstance.GetInstanceAsync(cancellationToken);
            await mStep(welroFen, mWebView, SetProgressVisibility, cancellationToken);
            GoBack();
        }
    }
}
