using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.UI.Xaml.Controls;
using HomeScreen.Controls;
using OneDrive.Instance.REST;
using OneDrive.Reader.REST;
using Services.Utils.OAuth;

namespace JalvoZa.OneDrive.REST
{
    /// <summary>
    /// Signs in to OneDrive in a web view, then opens the OneDrive browser.
    /// </summary>
    public sealed class OneDriveIntroPage : ProgressPage
    {
        private readonly WebView mWebView = new WebView();

        public OneDriveIntroPage()
        {
            Content = mWebView;
        }

        protected override async Task ShowUI(CancellationToken cancellationToken)
        {
            OneDriveInstance instance = await ReaderOneDriveInstance.GetInstanceAsync(cancellationToken);
            await instance.SignInAsync(mWebView, cancellationToken, new SignInProgressHelper(SetProgressVisibility, mWebView));

            // A sign-in that ends without an account does not open the browser.
            if (!instance.SignedIn)
                throw new InvalidOperationException();

            if (Frame != null)
                Frame.Navigate(typeof(OneDrivePage));
        }
    }
}
