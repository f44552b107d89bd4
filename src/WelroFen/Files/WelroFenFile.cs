/*
 * Represents one remote file, built from asset metadata plus its folder path, and exposes it
 * through the file and folder-item interfaces. Content requests go to the shared cache obtained
 * from the state object and are keyed by an ID pair derived lazily from the asset ID. Deleting
 * clears the cache entry, deletes the item remotely, then fires a one-shot callback. Reporting a
 * change uploads through the outbox and refreshes size and modification time from the result. The
 * serialized name plus folder path acts as the file's identity for equality and hashing.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Adobe.Utils;
using Adobe.Utils.Net;
using Adobe.Utils.Serialization;
using Adobe.Utils.Wrappers;
using JalvoZa;
using WelroFen.API;
using WelroFen.Cache;
using Files;
using Services.Utils;
using Windows.Storage;

namespace WelroFen.Files
{
    class WelroFenFile : IFile, IFolderItem
    {
        // -- WelroFenFile serialization --
        [System.Runtime.Serialization.DataContract()]
        public sealed class Serialized
        {
            public Serialized() { }

            [System.Runtime.Serialization.DataMember(Order = 1)]
            public string FileName;

            [System.Runtime.Serialization.DataMember(Order = 2)]
            public string[] FolderPath;
        }

        // -- Callbacks --
        public delegate void FileDeletedDelegate(WelroFenFile file);

        // -- Private data --
        private readonly WelroFenState mWelroFen;
        /// <summary>
        /// Copied on the way in and out, so no caller can change the folder path after
        /// construction.
        /// </summary>
        private readonly string[] mFolderPath;
        /// <summary>
        /// Cleared after its first call, so the deletion callback fires at most once.
        /// </summary>
        private FileDeletedDelegate mDeletedProc;

        private readonly string mAssetID;
        private readonly string mName;
        private readonly DateTime? mCreated;
        private readonly string mContentType;

        /// <summary>
        /// Unlike the other metadata, modification time and size can change, since FileChanged
        /// replaces them with upload results.
        /// </summary>
        private DateTime? mModified;
        private ulong? mSize;

        private CacheParams mCacheParams;
        /// <summary>
        /// Serialized path, computed once on first request; name and folder path never change after
        /// construction, so the cached value stays valid.
        /// </summary>
        private string mIFilePath;

        // -- Public state --
        public string AssetID
        {
            get { return mAssetID; }
        }

        // -- Private state --
        private CacheParams CacheParams
        {
            get
            {
                // Built on first use, passing the same asset ID string to both identifiers.
                if (mCacheParams == null)
                {
                    mCacheParams = new CacheParams(new Cache.AssetID(mAssetID), new Cache.CacheID(mAssetID));
                }

                return mCacheParams;
            }
        }

        internal AssetID AssetId
        {
            get { return CacheParams.AssetID; }
        }

        internal Cache.CacheID CacheID
        {
            get { return CacheParams.CacheID; }
        }

        // -- Internal state --
        internal WelroFenFile(WelroFenState welroFen, FileMetaData asset, string[] folderPath, FileDeletedDelegate deletedProc)
        {
            // -- Save parameters
            mWelroFen = welroFen;
            // Cloned so later edits to the caller's array cannot alter this file's path or
            // identity.
            mFolderPath = (string[])folderPath.Clone();            
            mDeletedProc = deletedProc;

            // -- Initialize other members from asset
            mAssetID = asset.ID;
            mName = asset.Name;
            mCreated = asset.CreatedDate;
            mContentType = asset.ContentType;

            mModified = asset.ModifiedDate;
            mSize = asset.Size;
        }

        // -- Public interface
        public string FileName
        {
            get { return mName; }
        }

        public string[] FolderPath
        {
            get { return (string[])mFolderPath.Clone(); }
        }

        // -- IFile members -------------------------------------------------------------------------
        // IFolderItem Members
        string IFolderItem.FileName
        {
            get { return FileName; }
        }

        DateTime? IFolderItem.Modified
        {
            get { return mModified; }
        }

        DateTime? IFolderItem.CreationDate
        {
            get { return mCreated; }
        }

        string IFolderItem.Path
        {
            get
            {
                if (mIFilePath == null)
                {
                    // For example, name "a.psd" in folder path ["Work", "Drafts"] serializes both
                    // fields together, so the same name in another folder gives a different path.
                    var serializable = new Serialized { FileName = this.FileName, FolderPath = this.FolderPath };
                    mIFilePath = SerializationUtils.SerializeToString(serializable);
                }

                return mIFilePath;
            }
        }

        string IFolderItem.FileSourceID
        {
            get { return "WelroFenFileSystem"; }
        }

        async Task IFolderItem.DeleteAsync()
        {
            // Cache cleanup runs first and any failure is ignored, so the remote delete below is
            // still attempted.
            try
            {
                FileCache cache = await mWelroFen.GetCacheAsync();
                await cache.DeleteCacheFileAsync(CacheID);
            }
            catch (Exception)
            {
                // swallow any failure on cache cleanup
            }

            // A failed remote delete is turned into a localized error whose message has the file's
            // name substituted for the placeholder.
            await FilteredCall.ExecuteAsync(Instance_DeleteAsync, ex => LocalizedException.FromLocalizedString(LocalizedStrings.IDS_CLOUD_DELETE_FILE_GENERIC_ERROR.Replace("$FILE_NAME$", FileName), ex));
        }

        // IFile Members
        ulong IFile.Size
        {
            get
            {
                // A missing size is reported as 0.
                if (!mSize.HasValue)
                    return 0;

                return mSize.Value;
            }
        }

        string IFile.MimeType
        {
            get { return mContentType; }
        }

        async Task<StorageFile> IFile.GetFileAsync(System.Threading.CancellationToken cancellationToken, IProgress<DownloadProgressValue> downloadProgress)
        {
            FileCache cache = await mWelroFen.GetCacheAsync(cancellationToken);

            // Besides the cache key, the asset ID and the stored name, folder path, content type
            // and size are handed to the cache, with progress reported through downloadProgress.
            return await cache.GetFileAsync(CacheID, AssetId, mFolderPath, mName, mContentType, mSize,  cancellationToken, downloadProgress);
        }

        async Task<StorageFile> IFile.GetLocalFileAsync(System.Threading.CancellationToken cancellationToken)
        {
            FileCache cache = await mWelroFen.GetCacheAsync(cancellationToken);
            // Looks up the local copy by cache key alone, without the asset ID.
            return await cache.GetLocalFileAsync(CacheID, cancellationToken);
        }

        async Task<StorageFile> IFile.GetValidatedLocalFileAsync(System.Threading.CancellationToken cancellationToken, bool assumeValidOnError)
        {
            FileCache cache = await mWelroFen.GetCacheAsync(cancellationToken);
            // Unlike the plain local lookup, this passes the asset ID and the assumeValidOnError
            // flag along with the cache key.
            return await cache.GetValidLocalFileAsync(CacheID, AssetId, assumeValidOnError, cancellationToken);
        }

        async Task IFile.FileChanged(System.Threading.CancellationToken cancellationToken)
        {
            var outbox = await mWelroFen.GetOutBoxAsync(cancellationToken);
            Func<WelroFenFile, System.Threading.CancellationToken, Task<Tuple<ulong?, DateTime?>>> uploadAsync;
            // A setting picks background or foreground upload; both share one signature, so the
            // call below is the same either way.
            if (ServicesSettings.BackgroundSaveUploads)
                uploadAsync = outbox.BackgroundUploadFileModification;
            else
                uploadAsync = outbox.ForegroundUploadFileModification;
            Tuple<ulong?, DateTime?> uploadMetadata = await uploadAsync(this, cancellationToken);
            // A null upload result keeps the previous size and modification time.
            if (uploadMetadata != null)
            {
                mSize = uploadMetadata.Item1;
                mModified = uploadMetadata.Item2;
            }
        }

        // -- Public members
        public override bool Equals(object other)
        {
            // same reference, so they are equal
            if (this == other)
                return true;

            // if is null or different object type, they aren't equal
            WelroFenFile otherFile = other as WelroFenFile;
            // The as-cast yields null both for null and for objects of other types.
            if (otherFile == null)
                return false;

            // relative paths to file source object are the same?
            if (((IFolderItem)this).Path != ((IFolderItem)otherFile).Path)
                return false;

            // everything else matches, so they are the same
            return true;
        }

        /// <summary>
        /// Hashes the same path that Equals compares, so equal files always produce equal hash
        /// codes.
        /// </summary>
        public override int GetHashCode()
        {
            return ((IFolderItem)this).Path.GetHashCode();
        }

        // -- Private members
        private async Task Instance_DeleteAsync()
        {
            // If the remote delete throws, the code below is skipped and the callback does not
            // fire.
            await this.mWelroFen.Session.DeleteItemAsync(AssetID, false);

            if (mDeletedProc != null)
            {
                mDeletedProc(this);
                // Cleared after use so a repeated delete does not notify the owner again.
                mDeletedProc = null;
            }
        }
    }
}
