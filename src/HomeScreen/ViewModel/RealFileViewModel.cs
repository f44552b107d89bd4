/*
 * Wraps a single real file as a view model whose identity is the file's path together with its
 * file source ID.
 */
using Files;
using System;

namespace HomeScreen.ViewModel
{
    public class RealFileViewModel : RealFileViewModelBase
    {
        public RealFileViewModel(IFile file, IFolderViewModel parent) : base(file.FileName, parent)
        {
            if (file == null)
                throw new ArgumentNullException();

            mFile = file;
        }

        public override IFile File { get { return mFile; } }

        public override Type ItemContentType { get { return typeof(View.RealFileView); } }

        public override bool Equals(object other)
        {
            if (this == other)
                return true;

            RealFileViewModel rfvm = other as RealFileViewModel;
            if (rfvm == null)
                return false;

            // Two view models are equal when both path and source ID match; the hash XORs the
            // hashes of the same two strings, so equal items always hash alike.
            return this.mFile.Path == rfvm.mFile.Path && this.mFile.FileSourceID == rfvm.mFile.FileSourceID;
        }

        public override int GetHashCode()
        {
            return mFile.Path.GetHashCode() ^ mFile.FileSourceID.GetHashCode();
        }

        #region private fields

        private IFile mFile;

        #endregion
    }
}
