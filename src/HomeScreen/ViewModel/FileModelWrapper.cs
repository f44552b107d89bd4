/*
 * Adapts a plain file to the same placeholder interface that conversion records use, but without a
 * background record, status, context menu or delete action, so the item behaves as an ordinary
 * file. Taps always defer to normal navigation, and equality compares the wrapped files rather
 * than the wrapper instances, so two wrappers of one file can be matched.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Adobe.Files.Background;
using Windows.UI.Xaml.Media;
using Files;
using System.Threading;

namespace HomeScreen.ViewModel
{
    /// <summary>
    /// Provides a wrapper around IFile.
    /// </summary>
    internal sealed class FileModelWrapper : IPlaceHolderModelWrapper
    {
        /// <summary>
        /// Non-null and set only in the constructor.
        /// </summary>
        private readonly IFile mFile;

        public FileModelWrapper(IFile file)
        {
            if (file == null)
                throw new ArgumentNullException();

            mFile = file;
        }

        private IFile File { get { return mFile; } }

        #region IPlaceHolderModelWrapper
        IFile IPlaceHolderModelWrapper.File { get { return mFile; } }

        /// <summary>
        /// With a null record, icon and message there is no in-progress status to display.
        /// </summary>
        BackgroundFileOpRecord IPlaceHolderModelWrapper.BackgroundFileOpRecord { get { return null; } }

        ImageSource IPlaceHolderModelWrapper.StatusIcon { get { return null; } }

        string IPlaceHolderModelWrapper.StatusMessage { get { return null; } }

        /// <summary>
        /// Null here and for DeleteAsyncProc means nothing is offered, the same value
        /// ConversionRecordModelWrapper returns when it offers no menu or delete.
        /// </summary>
        IEnumerable<ContextMenuItem> IPlaceHolderModelWrapper.GetContextMenuCommands()
        {
            return null;
        }

        Task<bool> IPlaceHolderModelWrapper.HandleTapAsync(CancellationToken cancellationToken)
        {
            // we return false so that tap navigation occurs including the gathering of thumbnail etc
            return Task.FromResult(false);
        }

        Func<Task<bool>> IPlaceHolderModelWrapper.DeleteAsyncProc { get { return null; } }
        #endregion

        #region Override
        /// <summary>
        /// Equals if files originate from same fileSource and are located at same path
        /// </summary>
        public override bool Equals(object other)
        {
            if (ReferenceEquals(this, other))
                return true;

            var otherFileModelWrapper = other as FileModelWrapper;
            if (otherFileModelWrapper == null)
                return false;

            return File.SameItem(otherFileModelWrapper.File);
        }

        public override int GetHashCode()
        {
            // XORs the source ID and path hashes, so wrappers whose files have the same source ID
            // and path get the same hash.
            return File.FileSourceID.GetHashCode() ^ File.Path.GetHashCode();
        }
        #endregion
    }
}
