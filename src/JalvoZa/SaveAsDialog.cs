using JalvoZa.Controls;
using Files;
using Windows.Phone.UI.Input;
using Windows.Storage;
using Windows.UI.Popups;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using JalvoZa.Util;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace JalvoZa
{
    public sealed class SaveAsDialog
    {
        private IFile mSource;

        private bool mUseLocalFile;

        private TaskCompletionSource<IFile> mSaveComplete;

        private CancellationToken mCancelSaveToken;

        public GenericDialog mSaveAsDialog;

        /// <summary>
        /// Shows a file picker experience.
        /// </summary>
        /// <param name="source">Source file.</param>
        /// <param name="useLocalFile">Whether to save a copy of the source file or not.</param>
        /// <param name="cancellationToken"></param>
        /// <returns>Saved file.</returns>
        public static async Task<IFile> ShowSaveAsDialogAsync(
            IFile source,
            bool useLocalFile,
            CancellationToken cancellationToken,
            SaveAsDialogControl.SwitchToUpdatedTemporaryFileDelegate HandleSwitchToUpdatedTempFile = null)
        {
            SaveAsDialog saveAs = new SaveAsDialog(source, useLocalFile);
            var file = await saveAs.ShowAsync(cancellationToken, HandleSwitchToUpdatedTempFile);
            return file;
        }

        /// <summary>
        /// Initializes a new instance of the SaveAsDialog class.
        /// </summary>
        /// <param name="source">Source file.</param>
        /// <param name="useLocalFile">Whether to save a copy of the source file or not.</param>
        private SaveAsDialog(IFile source, bool useLocalFile)
        {
            this.mSource = source;
            this.mUseLocalFile = useLocalFile;
        }

        /// <summary>
        /// Implementation of ShowSaveAsDialog.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token, currently only cancels background save operation.</param>
        /// <returns>Saved file.</returns>
        private async Task<IFile> ShowAsync(CancellationToken cancellationToken, SaveAsDialogControl.SwitchToUpdatedTemporaryFileDelegate HandleSwitchToUpdatedTempFile)
        {
            this.mSaveComplete = new TaskCompletionSource<IFile>();
            SaveAsDialogControl dialogControl = new SaveAsDialogControl(this.mSource, HandleFileSelection, HandleSwitchToUpdatedTempFile);
            dialogControl.SaveStarted += OnSaveStarted;

            mSaveAsDialog = dialogControl.GetDialogInstance();

            var statusBarState = new StatusBarState();
            statusBarState.Save();
            StatusBarExtensions.ShowHide(StatusBar.GetForCurrentView(), false);
            HardwareButtons.BackPressed += this.BackButtonHandler;
            try
            {
                await mSaveAsDialog.ShowAsyncWithDeferral(dialogControl, LocalizedStrings.IDS_SAVEAS_BUTTON_SAVE, LocalizedStrings.IDS_SAVEAS_BUTTON_CANCEL);
                // Cancellation is checked only after the dialog closes; the token does not dismiss
                // a dialog already showing.
                cancellationToken.ThrowIfCancellationRequested();
            }
            finally
            {
                // Runs whether the dialog closes normally or throws, so the back handler never
                // outlives the dialog and the status bar returns to its saved state.
                HardwareButtons.BackPressed -= this.BackButtonHandler;
                statusBarState.Restore();
            }

            // Completes only once a handler sets the result, which can happen after the dialog has
            // already closed and the status bar has been restored.
            return await this.mSaveComplete.Task;
        }

        /// <summary>
        /// Event handler for when the save operation starts.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token of the save operation.</param>
        private void OnSaveStarted(CancellationToken cancellationToken)
        {
            this.mCancelSaveToken = cancellationToken;
            // Once saving has begun, back presses on the dialog are cancelled so the dialog cannot
            // close partway through a copy.
            mSaveAsDialog.BackPressed += this.OnBackButtonPressed;
        }

        /// <summary>
        /// Event handler for hardware back button, prevents the current dialog from closing.
        /// </summary>
        /// <param name="sender">Dialog container for show async.</param>
        /// <param name="args">Closing event argument.</param>
        private void OnBackButtonPressed(GenericDialog sender, ContentDialogClosingEventArgs args)
        {
            args.Cancel = true;
        }

        /// <summary>
        /// Event handler for after destination file is selected, saves the file to the destination.
        /// </summary>
        /// <param name="sender">Save as dialog control.</param>
        /// <param name="destinationFolder">Destination folder.</param>
        /// <param name="destinationFileName">Destination file name.</param>
        private async Task HandleFileSelection(object sender, IFolder destinationFolder, string destinationFileName)
        {
            if (destinationFolder != null && destinationFileName != null)
            {
                CancellationToken cancellationToken = CancellationToken.None;

                var dialogControl = sender as SaveAsDialogControl;

                // update mSource, in case an updated document was sent
                if (!this.mSource.Equals(dialogControl.Source))
                {
                    this.mSource = dialogControl.Source;
                }

                StorageFile sourceFile;
                try
                {
                    // With mUseLocalFile set, the local copy of the source is used as the content
                    // to copy; otherwise the source file itself is used.
                    sourceFile = this.mUseLocalFile ? await this.mSource.GetLocalFileAsync(cancellationToken) : await this.mSource.GetFileAsync(cancellationToken);
                    if (sourceFile == null)
                    {
                        // A null file is treated as a failure so the dialog resets through the
                        // same path as a thrown error.
                        throw new InvalidOperationException();
                    }
                }
                catch
                {
                    dialogControl.ResetSaveDialogPostError();
                    throw;
                }

                // From here the page-level back handler must not complete the result with null
                // while the copy is in progress.
                HardwareButtons.BackPressed -= this.BackButtonHandler;

                try
                {
                    // A clashing name gets a unique name rather than overwriting an existing file.
                    var destinationFile = await destinationFolder.NewFile(destinationFileName, sourceFile, CollisionOptions.kCreateUniqueName, CancellationToken.None);
                    // TrySetResult is used because a back press or a cancel may already have
                    // completed the task; the first result wins.
                    this.mSaveComplete.TrySetResult(destinationFile.Item1);
                    this.CompleteSaveDeferral();
                }
                catch
                {
                    if (dialogControl != null)
                    {
                        dialogControl.ResetSaveDialogPostError();
                        // After a failed copy, closing the dialog reports cancellation so the
                        // caller does not wait forever.
                        mSaveAsDialog.BackPressed += this.HandleCancelSelection;
                    }
                    throw;
                }
                finally
                {
                    dialogControl = null;
                    cancellationToken = default(CancellationToken);
                    sourceFile = null;
                }
            }
            else
            {
                // A missing folder or file name means the user cancelled; the caller receives
                // null.
                this.mSaveAsDialog.Hide();
                this.mSaveComplete.TrySetResult(null);
            }
        }


        /// <summary>
        /// Complete SaveAs dialog deferral and dismisses dialog.
        /// </summary>
        private void CompleteSaveDeferral()
        {
            if (this.mSaveAsDialog != null)
            {
                this.mSaveAsDialog.Hide();
                // The deferral is completed at most once and cleared, so a repeated call does not
                // complete it again.
                if (this.mSaveAsDialog.ContentDialogDeferral != null)
                {
                    this.mSaveAsDialog.ContentDialogDeferral.Complete();
                    this.mSaveAsDialog.ContentDialogDeferral = null;
                }
            }
        }

        /// <summary>
        /// Dismisses SaveAs dialog and returns null when back button is pressed outside of
        /// the dialog.
        /// </summary>
        /// <param name="sender">Sender of the hardware button back pressed event.</param>
        /// <param name="e">Event arguments for the hardware button back pressed event.</param>
        private void BackButtonHandler(object sender, Windows.Phone.UI.Input.BackPressedEventArgs e)
        {
            // Completes with null only; hiding the dialog is left to its own closing.
            this.mSaveComplete.TrySetResult(null);
        }

        /// <summary>
        /// Dismisses SaveAs dialog and returns null if user taps cancel.
        /// </summary>
        /// <param name="s">Sender of the ContentDialog closing event.</param>
        /// <param name="e">Event arguments for the ContentDialog closing event.</param>
        private void HandleCancelSelection(GenericDialog s, ContentDialogClosingEventArgs e)
        {
            mSaveAsDialog.Hide();
            this.mSaveComplete.TrySetResult(null);
        }
    }
}
