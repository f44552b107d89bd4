/*
 * Exposes a singleton SD card store that serves as a user-file source, a user-file container and a
 * cache store. Every root and cache lookup goes through GetStateAsync, which reuses the cached
 * SDCardState only while it still validates and otherwise builds a new one. Cache files are split
 * by name: PDF files go to the SD card's cache folder and all others to the internal storage cache
 * folder. Clearing the whole cache empties both folders at the same time, ignores their errors and
 * then has the state forget its cache folder.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.Storage;
using Adobe.Utils.Files;
using Files.Internal;
using Files.Storage;

namespace Files.SDCard
{
    /// <summary>
    /// Provides access to within-app SD Card storage (Universal Storage) on Windows Phone 8.1.
    /// </summary>
    class SDCardStorage : FileSystemStorageBase, IUserFilesContainer, IUserFilesSource, ICacheStorage
    {
        public const string ID = "SDCardStorage";

        /// <summary>
        /// Cached card state, held until IsValidAsync reports it invalid; it is null before the
        /// first lookup and stays null while SDCardState.Create yields null.
        /// </summary>
        private SDCardState mState;

        /// <summary>
        /// Built eagerly; the private constructor keeps this the only instance.
        /// </summary>
        private static readonly SDCardStorage sInstance = new SDCardStorage();

        /// <summary>
        /// Gets an instance (a singleton) of <see cref="SDCardStorage"/>.
        /// </summary>
        public static SDCardStorage Instance
        {
            get
            {
                return sInstance;
            }
        }

        /// <summary>
        /// Cancellation is checked only after the presence query finishes, so a cancelled token
        /// throws even when the card is present; an absent card gives null rather than an
        /// exception.
        /// </summary>
        public static async Task<IUserFilesSource> GetUserFilesSource(CancellationToken cancellationToken)
        {
            var isPresent = await SDCardStorage.Instance.IsPresentAsync();
            cancellationToken.ThrowIfCancellationRequested();

            return isPresent ? SDCardStorage.Instance : null;
        }

        private SDCardStorage()
        {
        }

        /// <inheritdoc/>
        public Task<bool> IsPresentAsync()
        {
            return SDCardUtil.IsPresentAsync();
        }

        public Task<IFile> FromStorageFileAsync(StorageFile file, CancellationToken cancellationToken)
        {
            return FileFromFileSystemPathAsync(this, file.Path, cancellationToken);
        }

        /// <summary>
        /// With no state, for example when no card can be found, this throws instead of returning
        /// null.
        /// </summary>
        async Task<IFolder> IUserFilesContainer.GetRootFolderAsync(CancellationToken cancellationToken)
        {
            var state = await GetStateAsync();
            if (state == null)
            {
                throw new InvalidOperationException("SDCardStorage.GetRootFolderAsync()");
            }

            var rootFolder = await state.GetRootFolderAsync(cancellationToken);
            return rootFolder;
        }

        /// <summary>
        /// Only the two storage-backed item types can be mapped to a path; any other item gives
        /// null.
        /// </summary>
        async Task<string[]> IUserFilesContainer.GetFolderPathAsync(IFolderItem folderItem, CancellationToken cancellationToken)
        {
            IStorageItem storageItem;

            if (folderItem is StorageFileImpl)
            {
                storageItem = ((StorageFileImpl)folderItem).File;
            }
            else if (folderItem is StorageFolderImpl)
            {
                storageItem = ((StorageFolderImpl)folderItem).Folder;
            }
            else
            {
                return null;
            }

            var rootFolder = await ((IUserFilesContainer)this).GetRootFolderAsync(cancellationToken);
            if (rootFolder == null)
            {
                return null;
            }
            // The root from the state is cast to StorageFolderImpl, so any other root type would
            // throw InvalidCastException here.
            var path = ((StorageFolderImpl) rootFolder).Folder.GetFolderPath(storageItem);

            return path;
        }

        string IUserFilesSource.ID
        {
            get
            {
                return ID;
            }
        }

        Task<IFile> IUserFilesSource.FileFromPathAsync(string path, CancellationToken cancellationToken)
        {
            return FileFromFileSystemPathAsync(this, path, cancellationToken);
        }

        async Task<StorageFile> ICacheStorage.GetFileAsync(string[] folderPath, string fileName, bool bCreate, CancellationToken cancellationToken)
        {
            // When bCreate is true a null file becomes InvalidOperationException; when it is
            // false, null just means the file was not found.
            var file = await _GetFileAsync(folderPath, fileName, bCreate, cancellationToken);
            if (file == null && bCreate)
            {
                throw new InvalidOperationException();
            }

            return file;
        }

        private async Task<StorageFile> _GetFileAsync(string[] folderPath, string fileName, bool bCreate,
            CancellationToken cancellationToken)
        {
            // The folder is picked from fileName alone, so a lookup and a later delete of the same
            // name always reach the same folder.
            var cacheFolder = await GetCacheFolderAsync(fileName, bCreate);
            cancellationToken.ThrowIfCancellationRequested();
            
            if (cacheFolder == null)
            {
                return null;
            }

            var file = await cacheFolder.GetFileFromPathAsync(folderPath, fileName, bCreate);
            cancellationToken.ThrowIfCancellationRequested();

            return file;
        }

        /// <summary>
        /// Missing folders end quietly, but unlike the bulk delete this method lets errors from
        /// fetching or deleting the file reach the caller.
        /// </summary>
        async Task ICacheStorage.DeleteFileAsync(string[] path, string fileName)
        {
            var sdCardCacheFolder = await GetCacheFolderAsync(fileName, false);
            if (sdCardCacheFolder != null)
            {
                var cacheSubFolder = await sdCardCacheFolder.GetFolderFromPathAsync(path, false);
                if (cacheSubFolder != null)
                {
                    var localFile = (await cacheSubFolder.GetFileAsync(fileName));
                    await localFile.DeleteAsync();
                }
            }
        }

        async Task ICacheStorage.DeleteFilesAsync()
        {
            var deleteSDCardCacheTask = new Func<Task>(_DeleteCachedFilesFromSDCardAsync);
            var deleteInternalCacheTask = new Func<Task>(_DeleteCachedFilesFromInternalFolderAsync);

            // Both deletions run at once, and each catches its own exceptions, so this await does
            // not fail because of them.
            await Task.WhenAll(deleteSDCardCacheTask(), deleteInternalCacheTask());

            // The state's cache folder was just deleted, so the state is told to drop it.
            if (mState != null)
            {
                mState.ForgetCacheFolder();
            }
        }

        private async Task _DeleteCachedFilesFromInternalFolderAsync()
        {
            try
            {
                // bCreate is false so that no empty folder is created only to be deleted.
                var cacheFolder = await GetAltCacheFolderAsync(false);
                if (cacheFolder != null)
                {
                    await cacheFolder.SafeDeleteAsync();
                }
            }
            catch
            {
            }
        }

        private async Task _DeleteCachedFilesFromSDCardAsync()
        {
            try
            {
                var cacheFolder = await GetPrimaryCacheFolderAsync(false);
                if (cacheFolder != null)
                {
                    await cacheFolder.SafeDeleteAsync();
                }
            }
            catch
            {
            }
        }
        
        async Task ICacheStorage.EnumerateFiles(Action<StorageFile> callback, CancellationToken cancellationToken)
        {
            // Only files reach the caller; folders found during the recursive walk are skipped.
            var enumCallback = new Action<IStorageItem>(item =>
            {
                var file = item as StorageFile;
                if (file != null)
                {
                    callback(file);
                }
            });

            // The SD card folder is walked first and the internal folder second; a folder that
            // does not exist is skipped without creating it.
            var cacheFolder = await GetPrimaryCacheFolderAsync(false);
            if (cacheFolder != null)
            {
                await cacheFolder.EnumerateRecursiveAsync(enumCallback, cancellationToken);
            }

            cacheFolder = await GetAltCacheFolderAsync(false);
            if (cacheFolder != null)
            {
                await cacheFolder.EnumerateRecursiveAsync(enumCallback, cancellationToken);
            }
        }

        ulong? ICacheStorage.MaxCacheBytes
        {
            get
            {
                return StorageSettings.SDCardCacheBytes;
            }
        }

        /// <summary>
        /// For example "Report.PDF" matches case-insensitively and goes to the SD card cache, while
        /// "cover.jpg" goes to internal storage.
        /// </summary>
        private async Task<StorageFolder> GetCacheFolderAsync(string fileName, bool bCreate)
        {
            if (ReaderCanOpen(fileName))
            {
                return await GetPrimaryCacheFolderAsync(bCreate);
            }
            else
            {
                return await GetAltCacheFolderAsync(bCreate);
            }
        }

        private static bool ReaderCanOpen(string fileName)
        {
            return fileName.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// With no card state, bCreate true throws the localized no-SD-card error and false returns
        /// null.
        /// </summary>
        private async Task<StorageFolder> GetPrimaryCacheFolderAsync(bool bCreate = true)
        {
            var state = await GetStateAsync();
            if (state != null)
            {
                return await state.GetCacheFolderAsync(bCreate);
            }
            if (bCreate)
            {
                throw MissingSDCardException();
            }
            return null;
        }

        /// <summary>
        /// Delegates to internal storage, so non-PDF cache files stay on the phone whether or not a
        /// card is present.
        /// </summary>
        private Task<StorageFolder> GetAltCacheFolderAsync(bool bCreate = true)
        {
            return InternalStorage.Instance.GetCacheFolderAsync(bCreate);
        }

        /// <summary>
        /// Only builds the exception; callers decide whether to throw it.
        /// </summary>
        internal static Exception MissingSDCardException()
        {
            return Adobe.Utils.LocalizedException.FromId("IDS_NO_SD_CARD_ERROR", null);
        }
        
        private async Task<SDCardState> GetStateAsync()
        {
            if (mState != null)
            {
                // Validate the cached state, just in case the SD Card has been removed
                var valid = await mState.IsValidAsync();
                if (!valid)
                {
                    mState = null;
                }
            }

            // Reached both on first use and after invalidation, so a card that was inserted later
            // is picked up by the next call.
            if (mState == null)
            {
                mState = await SDCardState.Create(this);
            }

            return mState;
        }
    }
}
