/*
 * Wraps a file the user granted access to, sending size, dates, MIME type and file retrieval to an
 * inner StorageFileImpl. It reports the recent-files token as its path and keeps its own source
 * ID. Outside code gets instances only through CreateAsync, which builds the inner wrapper before
 * calling the private constructor. Deletion is not supported, and FileChanged does nothing.
 */
using Adobe.Utils.Net;
using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.Storage;

using Files.Internal;
using Files.Storage;
using Windows.Storage.Search;
using Windows.Storage.FileProperties;

namespace Files.External {
    /// <summary>
    /// Wrapper for any file user has added access to.
    /// 
    /// It gets stored in a most recently used list.
    /// </summary>
    class ExternalFileImpl :  IFile {

        private readonly string mRecentFilesToken;
        private readonly IFile mIFile;
        private readonly string mFileSourceID;

        /// <summary>
        /// Always use CreateAsync.
        /// </summary>
        public static async Task<ExternalFileImpl> CreateAsync(
            string recentFilesToken, StorageFile file, string fileSourceID) {

            // The inner wrapper gets the same source ID. The cast below throws
            // InvalidCastException if Create returns any other IFile type.
            IFile iFile = await StorageFileImpl.Create(file, fileSourceID, null, false);

            return new ExternalFileImpl(recentFilesToken, (StorageFileImpl) iFile, fileSourceID);
        }

        private ExternalFileImpl(string recentFilesToken, StorageFileImpl storageFileImpl, string fileSourceID) {

            mRecentFilesToken = recentFilesToken;
            mIFile = storageFileImpl;
            mFileSourceID = fileSourceID;
        }

        /// <summary>
        /// Pass to MRU for a future lookup for same file.
        /// </summary>
        public string RecentFilesToken {
            get { return mRecentFilesToken; }
        }

        #region IFile implementation
        public StorageFile File {
            // This cast holds because the only constructor takes a StorageFileImpl.
            get { return ((StorageFileImpl) mIFile).File; }
        }

        string IFolderItem.FileName {
            get { return mIFile.FileName; }
        }

        DateTime? IFolderItem.Modified {
            get { return mIFile.Modified; }
        }

        DateTime? IFolderItem.CreationDate {
            get { return mIFile.CreationDate; }
        }

        string IFolderItem.Path {
            // Path is the MRU token, not a file-system path, so
            // ExternalLocalFileSource.FileFromPathAsync can later reopen the same file from it.
            get { return mRecentFilesToken; }
        }

        string IFolderItem.FileSourceID {
            get { return mFileSourceID; }
        }

        Task IFolderItem.DeleteAsync() {
            // External files cannot be deleted through this wrapper. Every call throws.
            throw new System.NotSupportedException();
        }

        ulong IFile.Size {
            get { return mIFile.Size; }
        }

        string IFile.MimeType {
            get { return mIFile.MimeType; }
        }

        /// <summary>
        /// The file operations pass straight to the inner StorageFileImpl, with the same token and
        /// progress arguments.
        /// </summary>
        public Task<StorageFile> GetFileAsync(CancellationToken cancellationToken, IProgress<DownloadProgressValue> downloadProgress) {
            return mIFile.GetFileAsync(cancellationToken, downloadProgress);
        }

        public Task<StorageFile> GetLocalFileAsync(CancellationToken cancellationToken) {
            return mIFile.GetLocalFileAsync(cancellationToken);
        }

        public Task<StorageFile> GetValidatedLocalFileAsync(CancellationToken cancellationToken, bool assumeValidOnError) {
            return mIFile.GetValidatedLocalFileAsync(cancellationToken, assumeValidOnError);
        }

        public Task FileChanged(CancellationToken cancellationToken) {
            // Completes at once without telling the inner file. The token is ignored.
            return Task.FromResult(true);
        }
        #endregion

    }
}
