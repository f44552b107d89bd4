/*
 * Wraps one background file operation record, usually a conversion, as a placeholder item and
 * keeps its status icon and message in step with the record's state. The constructor subscribes to
 * the record's StateChanged event. Each change recomputes the cached status and then notifies the
 * view model through the supplied callbacks. Taps, context menu requests and delete requests all
 * branch on the current state. Once the record is finished with, DoneWithRecord detaches the
 * handler, passes any resulting file to the view model and removes the record from the shared
 * list.
 */
using Adobe.Files.Background;
using Adobe.Utils;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Windows.UI.Xaml.Media;

namespace HomeScreen.ViewModel
{
    /// <summary>
    /// Provides a wrapper around a BackgroundFileOpRecord (usually a conversion).
    /// </summary>
    internal sealed class ConversionRecordModelWrapper : IPlaceHolderModelWrapper
    {
        /// <summary>
        /// The wrapped record; its State drives every member, and its Guid is the wrapper's
        /// identity for Equals and GetHashCode.
        /// </summary>
        private readonly BackgroundFileOpRecord mRecord;
        /// <summary>
        /// List the record belongs to; DoneWithRecord removes the record from it.
        /// </summary>
        private readonly BackgroundFileOpList mConversions;

        /// <summary>
        /// View model callbacks: the first two fire after every state change, and mSetFile receives
        /// the record's file when the record is retired.
        /// </summary>
        private readonly Action mPropsChanged;
        private readonly Action<string> mFileNameChanged;
        private readonly Action<Files.IFile> mSetFile;

        /// <summary>
        /// Cached status recomputed by UpdateState and returned as is by the interface properties.
        /// </summary>
        private ImageSource mStatusIcon;
        private string mStatusMessage;

        #region constructor
        public ConversionRecordModelWrapper(BackgroundFileOpRecord record, BackgroundFileOpList conversions, Action propsChanged, Action<string> fileNameChanged, Action<Files.IFile> setFile)
        {
            // All five arguments are required; a null throws before the handler is attached, so no
            // partly built wrapper is left subscribed.
            if (record == null || conversions == null || propsChanged == null || fileNameChanged == null || setFile == null)
                throw new ArgumentNullException();

            mRecord = record;
            mConversions = conversions;

            mPropsChanged = propsChanged;
            mFileNameChanged = fileNameChanged;
            mSetFile = setFile;

            mRecord.StateChanged += OnRecordStateChanged;
            // The initial status comes from the record's current state, so the properties are
            // valid even if no event ever fires; the handler stays attached until DoneWithRecord.
            UpdateState();
        }
        #endregion

        #region IPlaceHolderModelWrapper Interface
        Files.IFile IPlaceHolderModelWrapper.File { get { return mRecord.File; } }

        BackgroundFileOpRecord IPlaceHolderModelWrapper.BackgroundFileOpRecord { get { return mRecord; } }

        ImageSource IPlaceHolderModelWrapper.StatusIcon { get { return mStatusIcon; } }

        string IPlaceHolderModelWrapper.StatusMessage { get { return mStatusMessage; } }

        /// <summary>
        /// Returns a list of command and associated actions when in a long tap state
        /// </summary>
        IEnumerable<ContextMenuItem> IPlaceHolderModelWrapper.GetContextMenuCommands()
        {
            // A record that is waiting, running or in error gets a menu with only Delete; a
            // complete record is retired here and null is returned, so asking for the menu is what
            // removes it.
            if (mRecord.State != BackgroundFileOpState.kComplete)
            {
                return new List<ContextMenuItem> { FileActionPopup.DeleteContextMenuItem };
            }

            DoneWithRecord();

            return null;
        }

        /// <summary>
        /// Handle tap event on the conversion record
        /// </summary>
        async Task<bool> IPlaceHolderModelWrapper.HandleTapAsync(CancellationToken cancellationToken)
        {
            // True means the tap was handled here; false lets tap navigation go ahead, as
            // FileModelWrapper always does. In the running and error states, a record that already
            // has a File returns false so that file opens.
            switch (mRecord.State)
            {
                case BackgroundFileOpState.kWaiting:
                case BackgroundFileOpState.kExecuting:
                    if (mRecord.File != null)
                        return false;

                    return true;

                case BackgroundFileOpState.kSoftError:
                    if (mRecord.File != null)
                        return false;

                    // A soft error only shows the message and leaves the record in the list; a
                    // hard error below also retires the record after the dialog closes.
                    await ShowError(mRecord.Exception);
                    return true;

                case BackgroundFileOpState.kHardError:
                    if (mRecord.File != null)
                        return false;

                    await ShowError(mRecord.Exception);
                    DoneWithRecord();
                    return true;

                case BackgroundFileOpState.kComplete:
                    // The record is retired first, so mSetFile has received the file before false
                    // lets navigation open it.
                    DoneWithRecord();
                    return false;

                default:
                    // Any other state drops the record without a dialog.
                    DoneWithRecord();
                    return true;
            }
        }

        private static Task ShowError(Exception ex)
        {
            string title = JalvoZa.LocalizedStrings.IDS_ERROR_TITLE_STR;
            string message = ExceptionUtils.GetDisplayMessage(ex, null);

            return JalvoZa.Utils.ShowMessageDialogAsync(title, message);
        }

        /// <summary>
        /// Provides a function that deletes the record's backing item asynchronously
        /// </summary>
        Func<Task<bool>> IPlaceHolderModelWrapper.DeleteAsyncProc
        {
            get
            {
                // Reading this property has side effects: on a complete record it retires the
                // record and yields null, so no delete is offered.
                switch (mRecord.State)
                {
                    case BackgroundFileOpState.kComplete:
                        DoneWithRecord();
                        return null;

                    case BackgroundFileOpState.kExecuting:
                        // A running operation gets a delete action that does nothing and reports
                        // false.
                        return () => Task.FromResult(false);

                    default:
                        // Waiting and error states delete the backing item and report true;
                        // removing the record from the list is not done here.
                        return async () =>
                        {
                            await mRecord.DeleteBackingItemAsync();
                            return true;
                        };
                }
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Remove a conversion record from the conversion list once it's done
        /// </summary>
        private void DoneWithRecord()
        {
            // Detaching first stops any later state change from firing the callbacks for a record
            // that is being removed.
            mRecord.StateChanged -= OnRecordStateChanged;
            // A finished record hands its result to the view model first, so the placeholder
            // becomes the file and stays in the list once the record is gone.
            if (mRecord.File != null)
                mSetFile(mRecord.File);
            mConversions.RemoveRecord(mRecord);
        }

        /// <summary>
        /// Handle state change of the conversion record
        /// </summary>
        private void OnRecordStateChanged(BackgroundFileOpRecord sender, BackgroundFileOpState state)
        {
            // The handler is only attached to mRecord, so any other sender is treated as a broken
            // invariant.
            if (!ReferenceEquals(sender, mRecord))
                throw new InvalidOperationException();

            // Status is refreshed before the callbacks so listeners that read StatusIcon or
            // StatusMessage see the new values.
            UpdateState();

            mPropsChanged.Invoke();
            mFileNameChanged.Invoke(mRecord.ResultName);
        }

        /// <summary>
        /// Sets the status icon and message according to the state of the record
        /// </summary>
        private void UpdateState()
        {
            // Both are cleared first so nothing stale survives: going from executing to complete
            // drops the progress message and sets only the icon, and any unlisted state leaves
            // both null.
            mStatusIcon = null;
            mStatusMessage = null;

            switch (mRecord.State)
            {
                case BackgroundFileOpState.kWaiting:
                    mStatusMessage = ConversionData.GetWaitingMessage(mRecord.BackgroundFileOp);
                    break;

                case BackgroundFileOpState.kExecuting:
                    mStatusMessage = ConversionData.GetProgressMessage(mRecord.BackgroundFileOp);
                    break;

                case BackgroundFileOpState.kComplete:
                    mStatusIcon = ConversionIcons.Complete;
                    break;

                case BackgroundFileOpState.kHardError:
                case BackgroundFileOpState.kSoftError:
                    // Both error states share one case and differ only in the icon.
                    mStatusIcon = mRecord.State == BackgroundFileOpState.kHardError
                            ? ConversionIcons.HardError
                            : ConversionIcons.SoftError;
                    break;
            }
        }
        #endregion

        #region Overridden methods
        public override bool Equals(object other)
        {
            if (ReferenceEquals(this, other))
                return true;

            var otherConversionRecordModelWrapper = other as ConversionRecordModelWrapper;
            if (otherConversionRecordModelWrapper == null)
                return false;

            // Two distinct wrappers around records with the same Guid are equal, and GetHashCode
            // hashes that same Guid, so they hash alike.
            return mRecord.Guid == otherConversionRecordModelWrapper.mRecord.Guid;
        }

        public override int GetHashCode()
        {
            return mRecord.Guid.GetHashCode();
        }
        #endregion
    }

}
