/*
 * Represents one OneDrive file item as an IFile by pairing its remote metadata (a FolderItem) with
 * a local cache, an upload outbox and the session. Reads of the file go through the cache keyed by
 * the item ID. FileChanged pushes the cached copy back into the parent folder and then refreshes
 * the metadata from the session. The Path string is a serialized ID, name and folder path, built
 * once and then reused, and it alone decides equality and hashing. Deleting clears the cached
 * copy, deletes the remote item and then fires the deletion callback once.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Windows.Storage;
using Adobe.Utils;
using Adobe.Utils.Net;
using Adobe.Utils.Serialization;
using Files;
using OneDrive.API;
using OneDrive.Session;
using ResourceIds = JalvoZa.LocalizedStrings;
using OneDrive.Types;
using Adobe.Utils.Wrappers;

namespace OneDrive.Files
{
    internal class OneDriveFile : IFile
    {
        /// <summary>
        /// Callback invoked with this instance after its remote item has been deleted.
        /// </summary>
        public delegate void FileDeletedDelegate(OneDriveFile file);

        #region Private fields
        private readonly IOneDriveSession mSession;
        private readonly OneDriveCache mCache;
        private readonly OutBox mOutBox;

        private FolderItem mFileItem;
        private readonly string[] mFolderPath;
        private readonly string mFolderID;
        /// <summary>
        /// Set to null after its first call, so the callback runs at most once per instance.
        /// </summary>
        private FileDeletedDelegate mDeleteProc;
        /// <summary>
        /// Filled on the first read of IFolderItem.Path and never reset, including by ResetItem.
        /// </summary>
        private string mIFilePath;
        #endregion Private fields

        #region Constructors

        internal OneDriveFile(
            IOneDriveSession session,
            OneDriveCache cache,
            OutBox outBox,
            FolderItem fileItem,
            string[] folderPath,
            string folderID,
            FileDeletedDelegate deleteProc
            )
        {
            // Folder items are rejected, so every instance wraps a file.
            if (!fileItem.IsFile())
            {
                throw new InvalidOperationException("Not a file: " + fileItem.Name);
            }

            mSession = session;
            mCache = cache;
            mOutBox = outBox;
            mFileItem = fileItem;
            // Copied so that later changes to the caller's array cannot alter this file's path.
            mFolderPath = (string[])folderPath.Clone();
            mFolderID = folderID;
            mDeleteProc = deleteProc;
        }


        #endregion Constructors

        #region Public methods

        /// <summary>
        /// Swaps the metadata, so later reads of name, ID, size and dates use the new item, but an
        /// already built Path string keeps the old values.
        /// </summary>
        internal void ResetItem(FolderItem newFileInfo)
        {
            mFileItem = newFileInfo;
        }

        #endregion Public methods

        #region IFile interface

        /// <summary>
        /// Data contract whose serialized string is exposed as IFolderItem.Path and later read back
        /// by OneDriveFilesSource.FileFromPathAsync.
        /// </summary>
        [DataContract]
        public sealed class Serialized
        {
            [DataMember(Order = 1)]
            public string ID;
            [DataMember(Order = 2)]
            public string FileName;
            [DataMember(Order = 2)]
            public string[] FolderPath;
        }

        public string FileName
        {
            get { return mFileItem.Name; }
        }

        public string ID
        {
            get { return mFileItem.ID; }
        }

        /// <summary>
        /// Returns a fresh copy on each call, so callers cannot mutate the stored path.
        /// </summary>
        public string[] FolderPath { get { return (string[])mFolderPath.Clone(); } }

        string IFolderItem.FileName
        {
            get
            {
                return FileName;
            }
        }

        DateTime? IFolderItem.Modified
        {
            get
            {
                return mFileItem.UpdatedTime;
            }
        }

        DateTime? IFolderItem.CreationDate
        {
            get
            {
                return mFileItem.CreatedTime;
            }
        }

        string IFolderItem.Path
        {
            get
            {
                // Built on first access only; for example, a rename passed in through ResetItem
                // afterwards does not change the returned string.
                if (mIFilePath == null)
                {
                    var serialized = new Serialized();
                    serialized.ID = ID;
                    serialized.FileName = FileName;
                    serialized.FolderPath = FolderPath;

                    mIFilePath = SerializationUtils.SerializeToString(serialized);
                }
                
                return mIFilePath;
            }
        }

        string IFolderItem.FileSourceID
        {
            get
            {
                return OneDriveFilesSource.ID;
            }
        }

        async Task IFolderItem.DeleteAsync()
        {
            try
            {
                // A failure to clear the cached copy is swallowed so that the remote delete still
                // runs.
                await mCache.DeleteCacheFileAsync(ID);
            }
            catch (Exception)
            { }
            // LocalizeException supplies an exception carrying a localized message that names this
            // file around the original error.
            await FilteredCall.ExecuteAsync(DeleteAsync, LocalizeException);
        }

        ulong IFile.Size
        {
            get
            {
                return (ulong)mFileItem.Size;
            }
        }

        string IFile.MimeType
        {
            // No MIME type is reported for OneDrive files.
            get { return null; }
        }

        Task<StorageFile> IFile.GetFileAsync(CancellationToken cancellationToken, IProgress<DownloadProgressValue> progress)
        {
            // A full fetch passes the folder path and name along with the ID, while the two local
            // lookups below use the ID alone.
            return mCache.GetFileAsync(ID, FolderPath, FileName, cancellationToken, progress);
        }

        Task<StorageFile> IFile.GetLocalFileAsync(CancellationToken cancellationToken)
        {
            return mCache.GetLocalFileAsync(ID, cancellationToken);
        }

        Task<StorageFile> IFile.GetValidatedLocalFileAsync(CancellationToken cancellationToken, bool assumeValidOnError)
        {
            return mCache.GetValidLocalFileAsync(ID, assumeValidOnError, cancellationToken);
        }

        async Task IFile.FileChanged(CancellationToken cancellationToken)
        {
            var cachedFile = await mCache.GetLocalFileAsync(ID, cancellationToken);
            // Uploading needs an existing local copy; without one the change cannot be pushed.
            if (cachedFile == null)
            {
                throw new InvalidOperationException();
            }
            // Uploads into the parent folder under the same name with overwrite enabled, replacing
            // the remote file.
            var fileResponse = await mOutBox.UploadFile(mFolderID, cachedFile, FileName, OverwriteOptions.kTrue, cancellationToken);
            // Metadata is refreshed only when the upload response carries an ID; otherwise size
            // and dates stay as they were.
            if (fileResponse.ID != null)
            {
                var fileInfo = await mSession.GetItemInfoAsync(fileResponse.ID, cancellationToken);
                ResetItem(fileInfo);
            }
        }


        #endregion IFile interface

        #region Overrides

        public override bool Equals(object other)
        {
            // Reference comparison first, since the same instance is trivially equal.
            if (this == other)
            {
                return true;
            }
            var operand = other as OneDriveFile;
            if (operand == null)
            {
                return false;
            }
            var myIFolder = this as IFolderItem;
            var operandIFolder = operand as IFolderItem;
            // Strings compare by value, so two instances are equal when their ID, name and folder
            // path serialize identically; GetHashCode hashes the same string, which keeps the two
            // consistent.
            if (myIFolder.Path != operandIFolder.Path)
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            var myIFolder = this as IFolderItem;
            return myIFolder.Path.GetHashCode();
        }

        #endregion Overrides

        #region Implementation

        private async Task DeleteAsync()
        {
            // The callback is reached only if the remote delete completes without throwing.
            await mSession.DeleteItemAsync(ID);
            if (mDeleteProc != null)
            {
                mDeleteProc(this);
                mDeleteProc = null;
            }
        }

        private Exception LocalizeException(Exception ex)
        {
            // Substitutes the current file name for the $FILE_NAME$ placeholder in the localized
            // delete error text.
            return LocalizedException.FromLocalizedString(ResourceIds.IDS_CLOUD_DELETE_FILE_GENERIC_ERROR.Replace("$FILE_NAME$", this.FileName), ex);
        }
        #endregion Implementation

    }
}
