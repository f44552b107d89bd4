/*
 * Base page that, once loaded, builds a full-screen modal progress dialog and runs the subclass's
 * ShowUI through a cancellable pattern. Subclasses show or hide the dialog with
 * SetProgressVisibility. Unloading closes the dialog and cancels pending work. Cancel and errors
 * both close the dialog and go back, and errors then reach the default exception handler. The
 * status bar is hidden while the page shows.
 */
using JalvoZa.Controls;
using Adobe.Utils.Async;
using JalvoZa.Util;
using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Input;
using Windows.UI.ViewManagement;
using Windows.Phone.UI.Input;
using Windows.UI.Xaml.Controls;
using HomeScreen.View;
using HomeScreen.ViewModel;
using Adobe.Utils.Wrappers;

namespace HomeScreen.Controls
{
    public abstract class ProgressPage : PlatformPage
    {
        private readonly CancellableAsyncPattern mCancellableAsyncPattern;

        /// <summary>
        /// Null before Loaded and after cancellation; SetProgressVisibility does nothing while it
        /// is null.
        /// </summary>
        private JalvoZa.ModalDialog<bool> mProgress;

        protected ProgressPage()
        {
            mCancellableAsyncPattern = new CancellableAsyncPattern { ExceptionHandler = ExceptionHandler };
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }

        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            // A new dialog is built on each load; pressing back while it shows calls Cancel.
            mProgress = new JalvoZa.ModalDialog<bool>()
            {
                Child = new JalvoZa.InProgressPanel(),
                SetContentSize = JalvoZa.ModalDialog<bool>.FullScreen,
                BackgroundBrightness = 1.0,
                LightDismiss = null,
                BackButtonHandler = Cancel,
                HideBottomAppBar = true,
                HideStatusBar = true,
            };

            await mCancellableAsyncPattern.ExecuteTask(ShowUI);
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            CancelProgressIndicator();
            mCancellableAsyncPattern.CancelPendingTasks();
        }

        protected void Cancel()
        {
            CancelProgressIndicator();
            GoBack();
        }

        private void CancelProgressIndicator()
        {
            if (mProgress != null)
            {
                // Finishes the dialog with false and drops it, so later calls do nothing.
                mProgress.Done(false);
                mProgress = null;
            }
        }

        protected virtual Task ShowUI(CancellationToken token)
        {
            // The designer gets a finished task; at run time subclasses must override this method.
            if (DesignMode.DesignModeEnabled)
                return Task.FromResult(true);

            throw new NotImplementedException();
        }

        private async Task ExceptionHandler(Exception ex)
        {
            Cancel();
            await ExceptionWrapper.DefaultExceptionHandler(ex);
        }

        protected void SetProgressVisibility(bool isVisible)
        {
            if (mProgress != null)
            {
                if (isVisible)
                {
                    // The IsOpen checks stop ShowAsync from running on an open dialog and Done
                    // from running on a closed one; ShowAsync is not awaited.
                    if (!mProgress.IsOpen)
                        mProgress.ShowAsync();
                }
                else
                {
                    if (mProgress.IsOpen)
                        mProgress.Done(true);
                }
            }
        }

        protected override void AdjustStatusBar(Windows.UI.ViewManagement.StatusBar statusBar)
        {
            statusBar.ShowHide(false);
        }
    }
}
