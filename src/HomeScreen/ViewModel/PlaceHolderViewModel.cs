/*
 * Presents one entry of a merged folder listing that is backed either by a real file or by a
 * background operation record. Per-kind behaviour such as the file, status icon and message,
 * context menu, tap and delete comes from the current wrapper in mViewModelImpl, with the base
 * file behaviour used where the wrapper offers none. A record-backed wrapper gets three callbacks
 * so it can raise property changes, rename the item, and replace itself with a file-backed
 * wrapper.
 */
using Adobe.Files.Background;
using JalvoZa;
using WelroFen.Files;
using Files;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Windows.UI.Xaml.Media;

namespace HomeScreen.ViewModel
{
    internal sealed class PlaceHolderViewModel : RealFileViewModelBase
    {
        public PlaceHolderViewModel(WelroFenFile file, PlaceHolderFolderViewModel parent)
            : base(file.FileName, parent)
        {
            mViewModelImpl = new FileModelWrapper(file);
        }

        public PlaceHolderViewModel(BackgroundFileOpRecord record, IFolderViewModel parent, BackgroundFileOpList conversions)
            : base(record.ResultName, parent)
        {
            mViewModelImpl = new ConversionRecordModelWrapper
                (record, conversions, RefreshProperties, SetFileName, SetFile);
        }

        public override IFile File { get { return mViewModelImpl.File; } }

        public IFile IFile { get { return mViewModelImpl.File; } }

        public BackgroundFileOpRecord BackgroundFileOpRecord { get { return mViewModelImpl.BackgroundFileOpRecord; } }

        public override sealed string FileSourceID { get { return "WelroFenFileSystem"; } }

        public override Type ItemContentType { get { return typeof(View.PlaceHolderView); } }

        /// <summary>
        /// True when no operation record is attached or the operation has completed, so file
        /// details appear only once a result exists.
        /// </summary>
        public bool ShowFileProperties
        {
            get { return BackgroundFileOpRecord == null || BackgroundFileOpRecord.State == BackgroundFileOpState.kComplete; }
        }

        /// <summary>
        /// While no file is attached, these members report empty values (no date, zero size, null
        /// MIME type, no file getter) instead of asking the base class.
        /// </summary>
        public override DateTime? Modified { get { return File == null ? new Nullable<DateTime>() : base.Modified; } }

        public override ulong Size { get { return File == null ? 0 : base.Size; } }

        public override string MimeType { get { return File == null ? null : base.MimeType; } }

        public ImageSource StatusIcon { get { return mViewModelImpl.StatusIcon; } }

        /// <summary>
        /// An empty string stands in for a null wrapper message, so bindings never receive null.
        /// </summary>
        public string StatusMessage { get { return mViewModelImpl.StatusMessage ?? ""; } }

        public override GetFileDelegate GetFileProc { get { return File == null ? null : base.GetFileProc; } }

        public override IEnumerable<ContextMenuItem> GetContextMenuCommands()
        {
            return mViewModelImpl.GetContextMenuCommands() ?? base.GetContextMenuCommands();
        }

        public override async Task HandleTapAsync(CancellationToken cancellationToken)
        {
            // First, let the view model impl handle the tap.
            bool handled = await mViewModelImpl.HandleTapAsync(cancellationToken);

            // Then, if it was not handled, call the original file-handling code.
            if (!handled)
                await base.HandleTapAsync(cancellationToken);
        }

        /// <summary>
        /// A non-null delete procedure from the wrapper takes over deletion entirely; otherwise the
        /// base class deletes the file.
        /// </summary>
        protected override Task<bool> OnDeleteAsync()
        {
            Func<Task<bool>> deleteAsyncProc = mViewModelImpl.DeleteAsyncProc;
            return deleteAsyncProc == null ? base.OnDeleteAsync() : deleteAsyncProc();
        }

        private void RefreshProperties()
        {
            OnPropertyChanged("StatusIcon");
            OnPropertyChanged("StatusMessage");
            OnPropertyChanged("ShowFileProperties");
            OnPropertyChanged("Modified");
            OnPropertyChanged("Size");
            OnPropertyChanged("Icon");
        }

        private void SetFileName(string fileName)
        {
            this.FileName = fileName;
        }

        /// <summary>
        /// Swaps in a file-backed wrapper for the given file, then raises change notifications so
        /// bound views re-read every status and file property.
        /// </summary>
        private void SetFile(IFile file)
        {
            this.mViewModelImpl = new FileModelWrapper(file);
            RefreshProperties();
        }

        #region Equals and GetHashCode

        public override bool Equals(object other)
        {
            if (this == other)
                return true;

            PlaceHolderViewModel vm = other as PlaceHolderViewModel;
            if (vm == null)
                return false;

            return this.mViewModelImpl.Equals(vm.mViewModelImpl);
        }

        /// <summary>
        /// Equality and hashing both follow the current wrapper, so the hash changes when SetFile
        /// replaces it.
        /// </summary>
        public override int GetHashCode()
        {
            return mViewModelImpl.GetHashCode();
        }

        #endregion

        #region private fields
        
        private IPlaceHolderModelWrapper mViewModelImpl;

        #endregion
    }
}
