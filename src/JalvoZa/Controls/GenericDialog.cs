/*
 * Wraps a full-window, white ContentDialog that can be shown in two ways. ShowAsync awaits the
 * dialog and maps its button result to GenericDialogResult. ShowAsyncWithDeferral instead reports
 * outcomes through Completed, and cancels the close after a primary click so the dialog stays open
 * until Hide is called. Every handler shares mContentDialog, the dialog from the latest show call.
 * mInitiatedClose separates closes started by Hide from other closes, which raise BackPressed.
 * While the dialog is shown, on-screen keyboard events shift it upward when the keyboard would
 * cover its content.
 */
using System;
using Windows.UI.Xaml.Controls;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml.Media;
using Windows.Foundation;
using Windows.UI;

namespace JalvoZa.Controls
{
    public partial class GenericDialog
    {
        /// <summary>
        /// Created anew by each show method, so EnableButtons and the keyboard handlers need a show
        /// call to have run first.
        /// </summary>
        private ContentDialog mContentDialog;
        public delegate void CompletedEventDelegate(GenericDialog sender, GenericDialogResult res);
        public delegate void BackPressedEventDelegate(GenericDialog sender, ContentDialogClosingEventArgs args);
        public event CompletedEventDelegate Completed;
        /// <summary>
        /// Set by Hide, and read by the Closing handler and after ShowAsync returns, to tell a
        /// programmatic close from any other close.
        /// </summary>
        private bool mInitiatedClose;
        public event BackPressedEventDelegate BackPressed;

        /// <summary>
        /// Replaced on each primary click in deferral mode by a wrapper around that click's
        /// deferral; ShowAsync never sets it.
        /// </summary>
        public GenericDialogDeferral ContentDialogDeferral
        {
            set;
            get;
        }


        /// <summary>
        /// The task ends when the dialog closes; the outcome arrives through Completed, and the
        /// dialog stays open after a primary click until Hide is called.
        /// </summary>
        public Task ShowAsyncWithDeferral(Object dialogContent, String primaryButtonText, String secondaryButtonText)
        {
            return _ShowAsyncWithDeferral(dialogContent, primaryButtonText, secondaryButtonText);
        }

        private async Task _ShowAsyncWithDeferral(Object dialogContent, String primaryButtonText, String secondaryButtonText)
        {
            try
            {
                // Reset so that a Hide from an earlier session does not suppress BackPressed or
                // Completed for this one.
                mInitiatedClose = false;
                mContentDialog = new ContentDialog();
                mContentDialog.Background = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                mContentDialog.Padding = new Windows.UI.Xaml.Thickness(0);
                mContentDialog.FullSizeDesired = true;

                mContentDialog.Content = dialogContent;
                mContentDialog.PrimaryButtonText = primaryButtonText;
                mContentDialog.SecondaryButtonText = secondaryButtonText;
                mContentDialog.PrimaryButtonClick += GenericDialog_PrimaryButtonClick;
                mContentDialog.SizeChanged += mContentDialog_SizeChanged;
                mContentDialog.SecondaryButtonClick += GenericDialog_SecondaryButtonClick;
                mContentDialog.Closing += mContentDialog_Closing;

                // Because primary clicks are cancelled, this completes with None after Hide or a
                // back close, and with Secondary after a secondary click.
                ContentDialogResult result = await mContentDialog.ShowAsync();
                RemoveInputPaneEvents();
                // Completed fires here only for closes not started by Hide. A secondary click
                // already raised Completed in its handler, and its result is not None, so it is
                // not reported twice.
                if (Completed != null && result == ContentDialogResult.None && !mInitiatedClose)
                {
                    Completed(this, GenericDialogResult.None);
                }
            }
            catch
            {
                // A failure while showing is still reported as None, so listeners waiting on
                // Completed get an outcome.
                if (Completed != null)
                {
                    Completed(this, GenericDialogResult.None);
                }
            }
        }

        private void mContentDialog_Closing(ContentDialog sender, ContentDialogClosingEventArgs args)
        {
            // Raised for every close not started by Hide, including a secondary click; handlers
            // get the closing args and may cancel the close.
            if (BackPressed != null && !mInitiatedClose)
            {
                BackPressed(this, args);
            }
        }

        private void mContentDialog_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Reapplied on each size change so the dialog keeps the current window width with no
            // padding; the keyboard subscriptions are removed before being bound again.
            mContentDialog.Width = Window.Current.Bounds.Width;
            mContentDialog.FullSizeDesired = true;
            mContentDialog.Padding = new Windows.UI.Xaml.Thickness(0);
            this.RemoveInputPaneEvents();
            this.BindInputPaneEvents();
        }

        private void BindInputPaneEvents()
        {
            InputPane keyboardPane = InputPane.GetForCurrentView();
            keyboardPane.Showing += keyboardPane_Showing;
            keyboardPane.Hiding += keyboardPane_Hiding;
        }

        private void keyboardPane_Hiding(InputPane sender, InputPaneVisibilityEventArgs args)
        {
            // Clears any upward shift from the Showing handler so the dialog returns to its normal
            // place.
            this.mContentDialog.RenderTransformOrigin = new Point(0.0f, 0.0f);
            this.mContentDialog.RenderTransform = new TranslateTransform() { X = 0, Y = 0 };
        }

        private void keyboardPane_Showing(InputPane sender, InputPaneVisibilityEventArgs args)
        {
            this.mContentDialog.RenderTransformOrigin = new Point(0.0f, 0.0f);
            // Assumes the dialog content is a FrameworkElement. For example, with window height
            // 640, keyboard height 300 and content height 400, the total is 700, which is at least
            // 640, so Y = 640 - 700 = -60 and the dialog moves up 60.
            double totalHeight = args.OccludedRect.Height + (this.mContentDialog.Content as FrameworkElement).DesiredSize.Height;
            if (totalHeight >= Window.Current.Bounds.Height)
            {
                this.mContentDialog.RenderTransform = new TranslateTransform() { X = 0, Y = Window.Current.Bounds.Height - (args.OccludedRect.Height + (this.mContentDialog.Content as FrameworkElement).DesiredSize.Height) };
            }
            else if (this.mContentDialog.RenderTransform != null && this.mContentDialog.RenderTransform is TranslateTransform)
            {
                this.mContentDialog.RenderTransform = new TranslateTransform() { X = 0, Y = 0 };
            }
            // Tells the system the app has positioned the focused element, so the system does not
            // shift the view on its own.
            args.EnsuredFocusedElementInView = true;
        }

        public void Hide()
        {
            // Set before closing so the Closing handler and the post-show check raise neither
            // BackPressed nor Completed.
            mInitiatedClose = true;
            if (mContentDialog != null)
            {
                mContentDialog.Hide();
            }
            RemoveInputPaneEvents();
        }

        private void GenericDialog_SecondaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
        {
            if (Completed != null)
            {
                Completed(this, GenericDialogResult.Secondary);
            }
        }

        private void GenericDialog_PrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
        {
            // Stored before Completed is raised so handlers can reach the deferral through
            // ContentDialogDeferral.
            this.ContentDialogDeferral = new GenericDialogDeferral(args.GetDeferral());

            if (Completed != null)
            {
                Completed(this, GenericDialogResult.Primary);
            }

            args.Cancel = true; //Remain open
        }

        public async Task<GenericDialogResult> ShowAsync(Object dialogContent, String primaryButtonText, String secondaryButtonText)
        {
            // None is the default, so an exception or an unmatched result value both return None.
            GenericDialogResult result = GenericDialogResult.None;
            try
            {
                // This mode hooks neither button clicks nor Closing; the outcome comes only from
                // the dialog's return value.
                mContentDialog = new ContentDialog();
                mContentDialog.Background = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                mContentDialog.FullSizeDesired = true;
                mContentDialog.Content = dialogContent;
                mContentDialog.PrimaryButtonText = primaryButtonText;
                mContentDialog.SecondaryButtonText = secondaryButtonText;
                mContentDialog.SizeChanged += mContentDialog_SizeChanged;
                ContentDialogResult returnedValue = await mContentDialog.ShowAsync();
                // Detaches the content after closing, since a UI element can have only one parent
                // and may be reused in another dialog.
                mContentDialog.Content = null;

                switch (returnedValue)
                {
                    case ContentDialogResult.None:
                        result = GenericDialogResult.None;
                        break;
                    case ContentDialogResult.Primary:
                        result = GenericDialogResult.Primary;
                        break;
                    case ContentDialogResult.Secondary:
                        result = GenericDialogResult.Secondary;
                        break;
                    default:
                        break;
                }
            }
            catch { }
            finally
            {
                RemoveInputPaneEvents();
            }
            return result;
        }

        public void EnableButtons(bool enable)
        {
            // Both buttons are always switched together.
            this.mContentDialog.IsPrimaryButtonEnabled = enable;
            this.mContentDialog.IsSecondaryButtonEnabled = enable;
        }
    }
}
