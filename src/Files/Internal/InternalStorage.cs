/*
 * A single shared instance serves as the user-files container and source and as the cache store.
 * User files are rooted in the Documents library. The root is found by creating and deleting a
 * throwaway file there and taking that file's parent folder, falling back to the library itself if
 * that fails. Cache and outbox folders come from a partition over the app's local data folder. The
 * root folder wrapper is built on first request and then reused, and item paths are resolved
 * relative to it.
 */
using Adobe.Utils.Files;
using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.Storage;
using Files.Storage;

namespace Files.Internal
{
    internal sealed class InternalStorage : FileSystemStorageBase, IUserFilesContainer, IUserFilesSource, ICacheStorage
    {
        /// <summary>
        /// Built during type initialization; the private constructor means every caller shares this
        /// one instance.
        /// </summary>
        private static readonly InternalStorage sInstance = new InternalStorage();
        public static InternalStorage Instance { get { return sInstance; } }

        /// <summary>
        /// Wraps the app's local data folder and supplies the cache folder and the named outbox
        /// subfolders.
        /// </summary>
        private readonly FolderPartition mPartition;

        private InternalStorage()
        {
            mPartition = new FolderPartition(ApplicationData.Current.LocalFolder);
        }

        private async Task<StorageFolder> _GetUserFilesFolderAsync(bool bCreate = true)
        {
            return await CreateTempFileAndReturnParent(KnownFolders.DocumentsLibrary);
        }



        /// <summary>
        /// Creates a file with a fixed name in rootFolder and returns the folder that the file
        /// reports as its parent. Any exception during creation or the parent lookup makes
        /// rootFolder the result instead.
        /// </summary>
        private async Task<StorageFolder> CreateTempFileAndReturnParent(StorageFolder rootFolder)
        {
            string name = "__tempfile123__.pdf";
            StorageFolder folder;
            StorageFile file = null;
            try
            {
                // ReplaceExisting lets a leftover file of the same name be overwritten rather than
                // making creation fail.
                file = await rootFolder.CreateFileAsync(name, CreationCollisionOption.ReplaceExisting);
                folder = await StorageFileExtensions.GetParentAsync(file);

            }
            catch (Exception)
            {
                folder = rootFolder;
            }

            // file stays null only when creation threw, so any file that was created is deleted,
            // even if the parent lookup failed.
            if (file != null)
            {
                await file.SafeDeleteAsync();
            }

            return folder;

        }


        public Task<StorageFolder> GetUserFilesFolderAsync(bool bCreate = true)
        {
            return _GetUserFilesFolderAsync(bCreate);
        }

        public Task<StorageFolder> GetCacheFolderAsync(bool bCreate = true)
        {
            return mPartition.GetCacheFolderAsync(bCreate);
        }

        public Task<StorageFolder> GetOutBoxFolderAsync(string subsystem, bool bCreate = true)
        {
            // Builds a two-segment path under the partition: the OutBox folder first, then the
            // subsystem name.
            return mPartition.GetOtherFolderAsync(bCreate, new string[] { OutBoxFolderName, subsystem });
        }

        public Task<IFile> FromStorageFileAsync(StorageFile file, CancellationToken cancellationToken)
        {
            return FileSystemStorageBase.FileFromFileSystemPathAsync(this, file.Path, cancellationToken);
        }

        public const string ID = "InternalStorage";
        /// <summary>
        /// Looks up the folder once, checks for cancellation, and only then stores the wrapper; a
        /// cancelled or failing first call leaves mRootFolder null, so the next call tries again.
        /// </summary>
        async private Task<StorageFolderImpl> GetRootFolderAsync(CancellationToken cancellationToken)
        {
            if (mRootFolder == null)
            {
                StorageFolder rootFolder = await _GetUserFilesFolderAsync();
                cancellationToken.ThrowIfCancellationRequested();
                // A null folder from the lookup is reported as InvalidOperationException instead
                // of being wrapped.
                if (rootFolder == null) throw new InvalidOperationException();

                mRootFolder = StorageFolderImpl.CreateRootFolder(rootFolder, this);
            }

            return mRootFolder;
        }
        private const string OutBoxFolderName = "OutBox";

        async System.Threading.Tasks.Task<IFolder> IUserFilesContainer.GetRootFolderAsync(System.Threading.CancellationToken cancellationToken)
        {
            StorageFolderImpl folder = await this.GetRootFolderAsync(cancellationToken);
            return folder;
        }

        /// <summary>
        /// Unwraps file or folder wrappers into their underlying storage items; any other
        /// IFolderItem implementation gives null rather than a path.
        /// </summary>
        async System.Threading.Tasks.Task<string[]> IUserFilesContainer.GetFolderPathAsync(IFolderItem folderItem, System.Threading.CancellationToken cancellationToken)
        {
            IStorageItem item;
            if (folderItem is StorageFileImpl)
            {
                item = ((StorageFileImpl)folderItem).File;
            }
            else if (folderItem is StorageFolderImpl)
            {
                item = ((StorageFolderImpl)folderItem).Folder;
            }
            else
            {
                return null;
            }

            StorageFolderImpl rootFolder = await this.GetRootFolderAsync(cancellationToken);
            // The path is computed relative to the cached root folder, so it is only meaningful
            // within this storage.
            return rootFolder.Folder.GetFolderPath(item);
        }

        string IUserFilesSource.ID { get { return ID; } }

        System.Threading.Tasks.Task<IFile> IUserFilesSource.FileFromPathAsync(string path, System.Threading.CancellationToken cancellationToken)
        {
            return FileSystemStorageBase.FileFromFileSystemPathAsync(this, path, cancellationToken);
        }

        private StorageFolderImpl mRootFolder;
        async Task<Windows.Storage.StorageFile> ICacheStorage.GetFileAsync(string[] path, string fileName, bool bCreate, CancellationToken token)
        {
            var file = await _GetFileAsync(path, fileName, bCreate, token);
            // With bCreate true, a missing file means the cache folder or the file could not be
            // made, so it is raised as an error. With bCreate false, null simply means the file is
            // absent.
            if (file == null && bCreate)
                throw new InvalidOperationException();
            return file;
        }
        private async Task<Windows.Storage.StorageFile> _GetFileAsync(string[] path, string fileName, bool bCreate, CancellationToken token)
        {
            var cacheFolder = await mPartition.GetCacheFolderAsync(bCreate);

            // Cancellation is checked after each await, so a cancelled token throws even when the
            // lookup itself succeeded.
            token.ThrowIfCancellationRequested();

            if (cacheFolder != null)
            {
                var file = await cacheFolder.GetFileFromPathAsync(path, fileName, bCreate);

                token.ThrowIfCancellationRequested();

                return file;
            }

            return null;
        }

        async Task ICacheStorage.DeleteFileAsync(string[] path, string fileName)
        {
            var cacheFolder = await mPartition.GetCacheFolderAsync(false);
            // A missing cache folder or subfolder makes the delete do nothing.
            if (cacheFolder != null)
            {
                var folder = await cacheFolder.GetFolderFromPathAsync(path, false);
                if (folder != null)
                {
                    var file = await folder.GetFileAsync(fileName);

                    await file.DeleteAsync();
                }
            }
        }

        async Task ICacheStorage.DeleteFilesAsync()
        {
            var cacheFolder = await mPartition.GetCacheFolderAsync(false);

            if (cacheFolder != null)
            {
                await cacheFolder.SafeDeleteAsync();
                // Runs after the folder is deleted, so the partition does not hand back a folder
                // that no longer exists.
                mPartition.ForgetCacheFolder();
            }
        }

        async Task ICacheStorage.EnumerateFiles(Action<StorageFile> callback, CancellationToken cancellationToken)
        {
            var cacheFolder = await mPartition.GetCacheFolderAsync(false);
            if (cacheFolder != null)
            {
                // The walk covers every nested level, but only files reach the callback; folders
                // are skipped. If there is no cache folder, the callback is never called.
                await cacheFolder.EnumerateRecursiveAsync(item =>
                {
                    StorageFile file = item as StorageFile;
                    if (file != null)
                    {
                        callback(file);
                    }
                }, cancellationToken);
            }
        }


        /// <summary>
        /// Taken from settings on each read; the value is nullable.
        /// </summary>
        ulong? ICacheStorage.MaxCacheBytes { get { return StorageSettings.InternalStorageCacheBytes; } }

    }
}
