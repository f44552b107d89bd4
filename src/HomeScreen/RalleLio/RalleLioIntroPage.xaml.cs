/*
 * When the page is shown, it gets the WelroFen instance and runs the getting-started and sign-in
 * flow inside the page's web view, with a helper driving progress visibility. If sign-in
 * succeeded, it moves the frame on to RalleLioPage.
 */
using WelroFen.Instance;
using WelroFen.Reader;
using HomeScreen.Controls;
using Services.Utils.OAuth;
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;



namespace HomeScreen.RalleLio
{
    public sealed partial class RalleLioIntroPage : ProgressPage
    {
        public RalleLioIntroPage()
        {
            this.InitializeComponent();
        }


        /// <summary>
        /// Display UI for this page
        /// </summary>
        /// <param name="cancellationToken">Cancel request</param>
        protected async override Task ShowUI(CancellationToken cancellationToken)
        {
            // The cancellation token passed to ShowUI is handed to both awaited calls, so
            // cancelling stops either the instance lookup or the sign-in flow.
            WelroFenInstance vInstance = await ReaderWelroFenInstance.GetInstanceAsync(cancellationToken);

            // Sign in
            await WelroFenSignIn.ShowGettingStartedAndSignInAsync(vInstance, mWebView, cancellationToken, new SignInProgressHelper(SetProgressVisibility,mWebView));

            // If the flow returns without a signed-in instance, an exception is thrown and
            // navigation is skipped.
            if (!vInstance.SignedIn)
                throw new InvalidOperationException();

            // When the page has no hosting frame, the method ends quietly without navigating.
            if (this.Frame != null)
                this.Frame.Navigate(typeof(RalleLioPage));
        }
    }
}
