namespace HomeScreen
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using WelroFen.Instance;
    using CPDF;
    using Services.Utils.OAuth;

    /// <summary>
    /// Starting screen utilities.
    /// </summary>
    internal static class StartUI
    {
        /// <summary>
        /// Shows subscribe screen if necessary and switches user to paid services.
        /// </summary>
        /// <param name="welroFen">The <see cref="WelroFenInstance"/>.</param>
        /// <param name="webView">Your WebView object.</param>
        /// <param name="showProgressProc">A method that shows progress UI.</param>
        /// <param name="isCreatePDF">Is it 'create pdf'('export pdf' if it's false)?</param>
        /// <param name="token">The token to monitor cancellation.</param>
        /// <returns>&quot;true&quot; if user can create pdf(export pdf if it's false).</returns>
        public static async Task<bool> ShowIfNeededAsync(WelroFenInstance welroFen,
            WebView webView, Action<bool> showProgressProc, bool isCreatePDF, CancellationToken token)
        {
            // Only a signed-in user has a session to ask, so an unknown user goes straight to the
            // offer that also allows signing in.
            if (!welroFen.SignedIn)
            {
                return await ShowWithSignInAsync(welroFen,
                    webView, showProgressProc, token, isCreatePDF);
            }

            var session = await welroFen.GetCPDFSessionAsync(token);
            // The flag selects both the permission query and the caption, so create and export
            // never mix.
            var res = isCreatePDF ?
                await session.IsCreatePDFAllowed(token) : await session.IsExportPDFAllowed(token);
            // A signed-in user without permission sees the offer variant that has no sign-in
            // option.
            if (!res)
            {
                return await ShowWithNoSignInAsync(welroFen,
                    webView, showProgressProc, token, isCreatePDF);
            }

            // Reached only when the user is signed in and the service reports the operation as
            // allowed.
            return true;
        }

        /// <summary>
        /// Shows subscribe screen and signs in if user chooses to sign in.
        /// </summary>
        /// <param name="welroFen">The <see cref="WelroFenInstance"/>.</param>
        /// <param name="webView">Your WebView object.</param>
        /// <param name="showProgressProc">A method that shows progress UI.</param>
        /// <param name="token">The token to monitor cancellation.</param>
        /// <param name="isCreatePDF">Is it 'create pdf'('export pdf' if it's false)?</param>
        /// <returns>&quot;true&quot; if user can create pdf(export pdf if it's false).</returns>
        private static Task<bool> ShowWithSignInAsync(WelroFenInstance welroFen,
            WebView webView, Action<bool> showProgressProc, CancellationToken token, bool isCreatePDF)
        {
            return ShowAsync(webView, showProgressProc, async () =>
            {
                var caption = isCreatePDF ?
                    welroFen.AppEnvironment.CpdfWithSignIn : welroFen.AppEnvironment.EpdfWithSignIn;
                var choice = await RalleLioSubscribeScreen.ShowAsync(webView, caption, token,
                    new ShowCreatePDFProgress(webView, showProgressProc));
                switch (choice)
                {
                    case RalleLioSubscribeScreen.Choice.kSubscribed:
                    {
                        return true;
                    }
                    case RalleLioSubscribeScreen.Choice.kSignIn:
                    {
                        // The sign-in result is not checked. Permission is judged only by the
                        // session query that follows, so a cancelled or failed sign-in leads to
                        // that query.
                        await WelroFenSignIn.SignInAsync(welroFen, webView, token,
                            new SignInProgressHelper(showProgressProc, new UIElement[] { webView }));
                        var session = await welroFen.GetCPDFSessionAsync(token);
                        var res = isCreatePDF ?
                            await session.IsCreatePDFAllowed(token) : await session.IsExportPDFAllowed(token);
                        // If the permission check fails after signing in, the offer is shown again
                        // without a sign-in option. This runs inside the outer ShowAsync, which
                        // already made the view visible and owns its restore. That is why the Impl
                        // variant is called and not ShowWithNoSignInAsync, which would wrap the
                        // view a second time.
                        return res || await ShowWithNoSignInAsyncImpl(welroFen, webView, showProgressProc, token, isCreatePDF);
                    }
                    case RalleLioSubscribeScreen.Choice.kNone:
                    default:
                    {
                        // Closing or dismissing the offer denies the conversion. Any unrecognised
                        // choice is treated the same way.
                        return false;
                    }
                }
            });
        }

        /// <summary>
        /// Shows subscribe screen.
        /// </summary>
        /// <param name="welroFen">The <see cref="WelroFenInstance"/>.</param>
        /// <param name="webView">Your WebView object.</param>
        /// <param name="showProgressProc">A method that shows progress UI.</param>
        /// <param name="token">The token to monitor cancellation.</param>
        /// <param name="isCreatePDF">Is it 'create pdf'('export pdf' if it's false)?</param>
        /// <returns>&quot;true&quot; if user can create pdf(export pdf if it's false).</returns>
        private static Task<bool> ShowWithNoSignInAsync(WelroFenInstance welroFen,
            WebView webView, Action<bool> showProgressProc, CancellationToken token, bool isCreatePDF)
        {
            return ShowAsync(webView, showProgressProc,
                () => ShowWithNoSignInAsyncImpl(welroFen, webView, showProgressProc, token, isCreatePDF));
        }

        /// <summary>
        /// Shows subscribe screen.
        /// </summary>
        /// <param name="welroFen">The <see cref="WelroFenInstance"/>.</param>
        /// <param name="webView">Your WebView object.</param>
        /// <param name="showProgressProc">A method that shows progress UI.</param>
        /// <param name="token">The token to monitor cancellation.</param>
        /// <param name="isCreatePDF">Is it 'create pdf'('export pdf' if it's false)?</param>
        /// <returns>&quot;true&quot; if user can create pdf(export pdf if it's false).</returns>
        private static async Task<bool> ShowWithNoSignInAsyncImpl(WelroFenInstance welroFen,
            WebView webView, Action<bool> showProgressProc, CancellationToken token, bool isCreatePDF)
        {
            var caption = isCreatePDF ?
                welroFen.AppEnvironment.CpdfNoSignIn : welroFen.AppEnvironment.EpdfNoSignIn;
            var choice = await RalleLioSubscribeScreen.ShowAsync(webView, caption, token,
                new ShowCreatePDFProgress(webView, showProgressProc));
            switch (choice)
            {
                case RalleLioSubscribeScreen.Choice.kSubscribed:
                {
                    return true;
                }
                case RalleLioSubscribeScreen.Choice.kNone:
                // A sign-in choice here counts as a refusal, because this screen is only shown to
                // a user who is already signed in.
                case RalleLioSubscribeScreen.Choice.kSignIn:
                default:
                {
                    // Any choice value not listed, including one added later, is treated as a
                    // refusal.
                    return false;
                }
            }
        }

        /// <summary>
        /// Shows subscribe screen.
        /// </summary>
        /// <param name="webView">Your WebView object.</param>
        /// <param name="showProgressProc">A method that shows progress UI.</param>
        /// <param name="callback">The callback.</param>
        /// <returns>The result of the callback.</returns>
        private static async Task<bool> ShowAsync(WebView webView,
            Action<bool> showProgressProc, Func<Task<bool>> callback)
        {
            // Keeps the caller's visibility so it can be put back afterwards, rather than forcing
            // the view hidden.
            var visibility = webView.Visibility;
            try
            {
                webView.Visibility = Visibility.Visible;
                showProgressProc(true);
                // The callback runs while the web view is visible and the busy indicator is on.
                // The finally block restores both even when the callback throws or is cancelled.
                return await callback();
            }
            finally
            {
                webView.Visibility = visibility;
                // This always turns the busy indicator off, even if the progress reporter had
                // already hidden it. Callers must accept a repeated false.
                showProgressProc(false);
            }
        }
    }

    /// <summary>
    /// Individual implementation to update UI.
    /// </summary>
    internal sealed class ShowCreatePDFProgress : IProgress<RalleLioSubscribeScreen.Status>
    {
        private WebView mWebView;
        private Action<bool> mShowProgress;

        public ShowCreatePDFProgress(WebView webView, Action<bool> showProgressProc)
        {
            mWebView = webView;
            mShowProgress = showProgressProc;
        }

        /// <summary>
        /// Implementation of UI changes.
        /// </summary>
        /// <param name="progress">New value.</param>
        public void Report(RalleLioSubscribeScreen.Status progress)
        {
            switch (progress)
            {
                // Starting to call a.com ad API.
                case RalleLioSubscribeScreen.Status.kStarting:
                {
                    // The indicator stays on from the start of the ad request until its image is
                    // live.
                    ProgressVisibile(true);
                    break;
                }
                // Loading ad image.
                case RalleLioSubscribeScreen.Status.kLive:
                {
                    ProgressVisibile(false);
                    break;
                }
                // After loading ad image, and other UI updates.
                case RalleLioSubscribeScreen.Status.kVisible:
                // The visible state, and any other status, leaves the indicator as it is.
                default:
                    break;
            }
        }

        private void ProgressVisibile(bool isVisible)
        {
            // A null callback is allowed and simply skips the update. The static entry points in
            // StartUI call their progress callback directly, so there it must not be null.
            if (mShowProgress != null)
            {
                mShowProgress(isVisible);
            }
        }
    }
}
