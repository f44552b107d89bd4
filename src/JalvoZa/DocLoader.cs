/*
 * Opens a StorageFile into a native ARComponentDll.Document and reports failure as exceptions.
 * While the native open runs, _OpenAsync installs a password callback on the document and an
 * app-wide native error handler, and it removes both in a finally block. The returned
 * DocOpenResult is then mapped: Ok returns normally and every other value throws. On any
 * exception, OpenAsync closes and disposes the document before the exception leaves.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.Storage;

namespace JalvoZa
{
    internal class DocLoader
    {
        private readonly StorageFile mStorageFile;
        private readonly string mFileDisplayName;
        private PasswordDialog mPasswordDialog;
        private string mLocalizedMessage;

        public DocLoader(StorageFile storageFile, string fileDisplayName)
        {
            mStorageFile = storageFile;
            mFileDisplayName = fileDisplayName;
        }

        public async Task<ARComponentDll.Document> OpenAsync(CancellationToken cancellationToken)
        {
            var document = new ARComponentDll.Document();
            try
            {
                await _OpenAsync(document, cancellationToken);
                return document;
            }
            catch (Exception)
            {
                // Cleanup failures are swallowed so that "throw;" rethrows the exception from
                // opening, with its stack trace intact.
                try
                {
                    document.CloseDoc();
                }
                catch { }
                try
                {
                    document.Dispose();
                }
                catch { }
                throw;
            }
        }

        public delegate void PasswordDialogShowingDelegate(DocLoader sender);

        public event PasswordDialogShowingDelegate PasswordDialogShowing;

        /// <summary>
        /// Called by the native document, possibly several times for one file. The dialog is
        /// created once and reused, so later calls take PasswordDialog's retry path.
        /// PasswordDialogShowing is raised before each prompt.
        /// </summary>
        private Windows.Foundation.IAsyncOperation<string> GetPasswordAsync()
        {
            if ( null != PasswordDialogShowing )
            {
                PasswordDialogShowing( this );
            }

            if ( null == mPasswordDialog )
            {
                mPasswordDialog = new PasswordDialog( mFileDisplayName );
            }

            return mPasswordDialog.ShowAsync().AsAsyncOperation();
        }

        /// <summary>
        /// A Fatal message is kept for the ErrorMessageHasBeenNoticed case below. An Error message
        /// is shown at once as a toast, and other levels are ignored.
        /// </summary>
        private void HandleNativeErrorMessage( string localizedMessage, ARComponentDll.ErrorLevel errorLevel )
        {
            // Check errorLevel.
            if ( errorLevel == ARComponentDll.ErrorLevel.Fatal )
            {
                // Remember localized Message from native code.
                mLocalizedMessage = localizedMessage;
            }
            else if ( errorLevel == ARComponentDll.ErrorLevel.Error)
            {
                // Send Toast Notification.
                Utils.ShowToastNotification( App.Instance.DisplayName, localizedMessage );
            }
            return;
        }

        private async Task _OpenAsync(ARComponentDll.Document document, CancellationToken cancellationToken)
        {
            ARComponentDll.DocOpenResult result;
            try
            {
                document.GetPasswordAsync = this.GetPasswordAsync;
                App.Instance.NativeErrorMessageHandler = this.HandleNativeErrorMessage;
                result = await document.OpenAsync(mStorageFile);

                // If it has been cancelled while loading,
                // we stop everything and do not take the result.
                // Note that after this line it should not be cancellable.
                cancellationToken.ThrowIfCancellationRequested();
            }
            finally
            {
                // Cleared even when opening throws, so the document callback and the handler held
                // on App.Instance do not stay pointed at this loader after the open ends.
                document.GetPasswordAsync = null;
                App.Instance.NativeErrorMessageHandler = null;
                if ( null != mPasswordDialog )
                {
                    mPasswordDialog.Dismiss();
                    mPasswordDialog = null;
                }
            }

            switch (result)
            {
                case ARComponentDll.DocOpenResult.Cancel:
                case ARComponentDll.DocOpenResult.Unknown:
                    // The enum name becomes the exception message, for example "Cancel".
                    throw new OperationCanceledException(result.ToString());
                case ARComponentDll.DocOpenResult.PasswordProtected:
                    throw Adobe.Utils.LocalizedException.FromId("IDS_ERR_PSSWD_PROTECTED");
                case ARComponentDll.DocOpenResult.ErrorMessageHasBeenNoticed:
                    // Falls back to the generic can't-open message when no Fatal message was
                    // recorded.
                    if (mLocalizedMessage != null)
                    {
                        throw Adobe.Utils.LocalizedException.FromLocalizedString(mLocalizedMessage);
                    }
                    else
                    {
                        throw Adobe.Utils.LocalizedException.FromId("IDS_ERR_CANT_OPEN");
                    }
                // The default label sits before the Ok case, but order in a C# switch does not
                // change matching. Any result not listed ends up here.
                default:
                    throw Adobe.Utils.LocalizedException.FromId("IDS_ERR_CANT_OPEN");
                case ARComponentDll.DocOpenResult.Ok:
                    break;
            }
        }
    }
}
