/*
 * Prompts for a document password, one attempt per ShowAsync call, over a single GenericDialog
 * that stays open between attempts. The first call shows the dialog, and later calls complete its
 * pending deferral and raise AttemptCount. Each call returns a fresh task. OnSelectionMade
 * completes that task with the entered password on the primary button and cancels it otherwise.
 * Dismiss hides the dialog, so the next ShowAsync builds a new one.
 */
using JalvoZa.Controls;
using Adobe.Utils;
using System.Threading.Tasks;

namespace JalvoZa
{
    internal class PasswordDialog
    {
        private readonly string mFileName;

        private GenericDialog mDialog;
        private PasswordDialogLayout mDialogContent;

        private TaskCompletionSource<string> mTaskCompletion;

        public PasswordDialog(string fileName)
        {
            this.mFileName = fileName;
        }

        public Task<string> ShowAsync()
        {
            if (mTaskCompletion != null)
            {
                // if there is a pending request, cancel that one
                // This should never happen
                mTaskCompletion.TrySetCanceled();
                // Ensure mTaskCompletion is not being used
                mTaskCompletion = null;
            }

            if (mDialog == null)
            {
                mDialog = new GenericDialog();
                mDialogContent = new PasswordDialogLayout
                {
                    FileName = this.mFileName
                };
                // The dialog is started without awaiting it. Answers arrive through the Completed
                // event, which IsEnabled wires up.
                mDialog.ShowAsyncWithDeferral(mDialogContent, LocalizedStrings.IDS_OPEN_STR.ToLower(), LocalizedStrings.IDS_CANCEL_STR.ToLower());
            }
            else
            {
                // Releases the deferral held from the previous answer, then counts another attempt
                // on the layout.
                if (mDialog.ContentDialogDeferral != null)
                {
                    mDialog.ContentDialogDeferral.Complete();
                    mDialog.ContentDialogDeferral = null;
                }
                mDialogContent.AttemptCount++;
            }

            IsEnabled = true;
            this.mTaskCompletion = new TaskCompletionSource<string>();
            return this.mTaskCompletion.Task;
        }

        public void Dismiss()
        {
            if (mDialog != null)
            {
                if (mDialog.ContentDialogDeferral != null)
                {
                    mDialog.ContentDialogDeferral.Complete();
                    mDialog.ContentDialogDeferral = null;
                }
                mDialog.Hide();
            }

            // Runs before mDialog is nulled, so the Completed handler is still detached from the
            // old dialog.
            IsEnabled = false;
            mDialog = null;
        }

        private void OnSelectionMade(GenericDialog sender, GenericDialogResult result)
        {
            if (this.mTaskCompletion == null)
            {
                return;
            }

            var tempTaskCompletion = this.mTaskCompletion;
            // Cleared before completing, so a repeated Completed event returns early instead of
            // completing the same task twice.
            this.mTaskCompletion = null;

            if (result == GenericDialogResult.Primary)
            {
                if (mDialogContent != null)
                {
                    tempTaskCompletion.TrySetResult(mDialogContent.EnteredPassword);
                }
                else
                {
                    tempTaskCompletion.TrySetCanceled();
                }
            }
            else
            {
                tempTaskCompletion.TrySetCanceled();
            }

            IsEnabled = false;
        }

        private bool IsEnabled
        {
            set
            {
                if ( null != mDialogContent )
                {
                    mDialogContent.SetIsEnabled(value);
                }
                if ( null != mDialog )
                {
                    mDialog.EnableButtons(value);
                    // Removing the handler first keeps at most one subscription, however often the
                    // setter runs with true.
                    mDialog.Completed -= OnSelectionMade;
                    if ( value )
                    {
                        mDialog.Completed += OnSelectionMade;
                    }
                }
            }
        }
    }
}
