using Adobe.Files.Background;
using JalvoZa;
using WelroFen.Instance;
using Files;
using HomeScreen.ViewModel;
using System;

namespace WelroFen.Reader
{
    /// <summary>
    /// This class listens to changes to the WelroFen background file ops and shows notifications for them as long as the app history doesn't already contain them.
    /// 
    /// Because a conversion might finish while the app isn't running, the conversion may not have an associated conversion in our app's history.
    /// Because of this, we need to track the change of state of the conversion records.
    /// </summary>
    class BackgroundFileOpHandler
    {
        private WelroFenInstance mWelroFen;
        // The list subscribed to at sign-in. Sign-out unsubscribes from it, since the instance no
        // longer hands out its conversions once signed out.
        private BackgroundFileOpList mConversions;

        public BackgroundFileOpHandler(WelroFenInstance welroFen)
        {
            mWelroFen = welroFen;

            // These two subscriptions last as long as the instance, so each handler object should
            // be created once per WelroFenInstance.
            mWelroFen.SignInEvent += OnSignIn;
            mWelroFen.SignOutEvent += OnSignOut;
        }
               
        private void OnSignIn(WelroFenInstance obj)
        {
            // Each sign-in adds the handlers again. The matching removal on sign-out keeps them
            // from stacking into duplicate notifications.
            mConversions = mWelroFen.Conversions;
            mConversions.Added += AddedEventHandler;
            mConversions.StateChanged += OnRecordStateChanged;
        }
        
        private void OnSignOut(WelroFenInstance obj)
        {
            if (mConversions == null)
                return;

            mConversions.Added -= AddedEventHandler;
            mConversions.StateChanged -= OnRecordStateChanged;
            mConversions = null;
        }

        private void AddedEventHandler(BackgroundFileOpList backgroundFiles, BackgroundFileOpRecord record)
        {
            RemoveDuplicatesForFile(backgroundFiles, record.BackgroundFileOp);
        }

        /// <summary>
        /// When a new op is added, older records for the same target file are dropped, leaving one
        /// record per result name and folder.
        /// </summary>
        private static void RemoveDuplicatesForFile(BackgroundFileOpList backgroundFiles, IBackgroundFileOp backgroundFileOp)
        {
            var resultName = backgroundFileOp.ExpectedFileName;
            var destFolder = backgroundFileOp.DestFolder;
            BackgroundFileOpListExtensions.RemoveRecords(backgroundFiles, record => {
                // Reference equality keeps the record that was just added. Only other records can
                // match.
                if (record.BackgroundFileOp == backgroundFileOp)
                {
                    return false;
                }
                if (record.ResultName != resultName) 
                {
                    return false;
                }
                // Matching is done by SameItem rather than by reference, since two folder objects
                // may point at the same location.
                if (!record.DestFolder.SameItem(destFolder))
                {
                    return false;
                }
                return true;
            });
        }

        private void OnRecordStateChanged(BackgroundFileOpList list, BackgroundFileOpRecord record, BackgroundFileOpState state)
        {
            switch (state) 
            {
                // kWaiting shows the start notice. The conversion may have started while the app
                // was not running, so it may have no entry in the history.
                case BackgroundFileOpState.kWaiting:
                    ShowBackgroundNotification(ConversionData.GetStartMessage(record.BackgroundFileOp));
                    break;
                case BackgroundFileOpState.kComplete:
                    ShowBackgroundNotification(ConversionData.GetDoneMessage(record.BackgroundFileOp));
                    break;
                case BackgroundFileOpState.kHardError:
                case BackgroundFileOpState.kSoftError:
                    ShowBackgroundNotification(ConversionData.GetErrMessage(record.BackgroundFileOp));
                    break;
                // Cancelled or deleted records leave the list without a notice.
                case BackgroundFileOpState.kCancelled:
                case BackgroundFileOpState.kDeleted:
                    list.RemoveRecord(record);
                    break;
                case BackgroundFileOpState.kInitialized:
                case BackgroundFileOpState.kExecuting:
                default:
                    break;
            }
        }
        
        private static void ShowBackgroundNotification(string message)
        {
            // A null or blank message means no toast, so a message getter can suppress a notice by
            // returning empty.
            if (!String.IsNullOrWhiteSpace(message))
            {
                Utils.ShowToastNotification("", message);
            }
        }
    }
}
