/*
 * Wraps a Windows storage folder as a folder item that keeps cached lists of its child folders and
 * files. Refreshing lists the folder's subfolders and files from storage and reconciles each
 * cached list against them by path, creating wrappers for entries it does not yet hold. Each child
 * wrapper gets a parent callback, so a child that deletes itself drops out of the parent's list.
 * NewFile creates a target file under a collision policy, copies the source into it and resolves
 * the wrapper by the name actually created. An extension method turns a storage file under the
 * root into its wrapper through the file's folder path.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Windows.Foundation.Collections;
using Windows.Storage;

using Adobe.Utils;
using Adobe.Utils.Files;

#endregion

namespace Files.Storage
{
    /// <summary>
    /// Two wrappers are equal when their folders share name and path, so list lookups match a
    /// folder by location rather than by instance.
    /// </summary>
    internal sealed class StorageFolderImpl : IFolder, IFolderItem
    {
        private readonly StorageFolder mFolder;
        private readonly IUserFilesSource mFileSource;
        /// <summary>
        /// Null for the root; CreateSubfolderAsync sets it to the parent's OnStorageFolderDelete,
        /// and DeleteAsync clears it after firing so the parent is told at most once.
        /// </summary>
        private FolderDeletedDelegate mDeletedProc;
        /// <summary>
        /// Changed only through the refresh and delete callbacks, and handed out directly as the
        /// read-only Folders and Files views, so callers see later changes.
        /// </summary>
        private readonly List<IFolder> mFolders;
        private readonly List<IFile> mFiles;

        public delegate void FolderDeletedDelegate(StorageFolderImpl folder);

        public static StorageFolderImpl CreateRootFolder(
            StorageFolder rootFolder, IUserFilesSource fileSource)
        {
            return new StorageFolderImpl(rootFolder, fileSource, null);
        }

        private StorageFolderImpl(StorageFolder folder,
                                  IUserFilesSource fileSource,
                                  FolderDeletedDelegate deletedProc)
        {
            this.mFolder = folder;
            this.mFileSource = fileSource;
            this.mDeletedProc = deletedProc;
            this.mFolders = new List<IFolder>();
            this.mFiles = new List<IFile>();
        }

        public StorageFolder Folder
        {
            get { return this.mFolder; }
        }

        /// <summary>
        /// Remove relies on the Equals override, so any wrapper with the same name and path is
        /// removed.
        /// </summary>
        private void OnStorageFolderDelete(StorageFolderImpl folder)
        {
            this.mFolders.Remove(folder);
        }

        private void OnStorageFileDelete(StorageFileImpl file)
        {
            this.mFiles.Remove(file);
        }

        #region Implementation of IFolderItem

        string IFolderItem.FileName
        {
            get { return this.mFolder.Name; }
        }

        DateTime? IFolderItem.Modified
        {
            // Folders report no modification time, so this is null for every instance.
            get { return null; }
        }

        DateTime? IFolderItem.CreationDate
        {
            get { return this.mFolder.DateCreated.DateTime; }
        }

        string IFolderItem.Path
        {
            get { return this.mFolder.Path; }
        }

        string IFolderItem.FileSourceID
        {
            get { return this.mFileSource.ID; }
        }

        /// <summary>
        /// If the recursive delete throws, the callback does not run and the parent keeps this
        /// entry; any failure, including one from the callback, is rethrown as a localized error
        /// carrying the folder name.
        /// </summary>
        async Task IFolderItem.DeleteAsync()
        {
            try
            {
                // delete this folder and everything in it
                await this.mFolder.RecursiveDeleteAsync();
                if (mDeletedProc != null)
                {
                    mDeletedProc(this);
                    mDeletedProc = null;
                }
            }
            catch (Exception ex)
            {
                throw LocalizedException.FromIdWithFormatting(
                    "IDS_FILE_DELETE_ERROR_STR", "%s", this.mFolder.Name, ex);
            }
        }

        #endregion

        #region Implementation of IFolder

        Task IFolder.RefreshAsync(CancellationToken token)
        {
            // The folder and file refreshes run concurrently on separate lists; a cancellation in
            // either makes the returned task fail.
            return Task.WhenAll(RefreshFolderListAsync(token), RefreshFileListAsync(token));
        }

        private async Task RefreshFolderListAsync(CancellationToken cancellationToken)
        {
            IReadOnlyList<StorageFolder> subfolders = await mFolder.GetFoldersAsync();
            // Checked after listing so a cancelled refresh stops before the cached list is
            // reconciled, and checked again afterwards so it does not report success.
            cancellationToken.ThrowIfCancellationRequested();
            // Entries are matched by full path; the cast relies on mFolders holding only
            // StorageFolderImpl instances as made by CreateSubfolderAsync.
            await mFolders.SynchronizeWith(subfolders,
                                            (folder, storageFolder) =>
                                            ((StorageFolderImpl)folder).mFolder.Path == storageFolder.Path,
                                            CreateSubfolderAsync,
                                            cancellationToken);
            cancellationToken.ThrowIfCancellationRequested();
        }

        private async Task RefreshFileListAsync(CancellationToken cancellationToken)
        {
            IReadOnlyList<StorageFile> subfiles = 
                await mFolder.GetFilesAsync();
            cancellationToken.ThrowIfCancellationRequested();
            await mFiles.SynchronizeWith(subfiles,
                                          (file, storageFile) =>
                                          ((StorageFileImpl)file).File.Path == storageFile.Path,
                                          CreateChildFileAsync,
                                          cancellationToken);
            cancellationToken.ThrowIfCancellationRequested();
        }

        IReadOnlyList<IFolder> IFolder.Folders
        {
            get { return this.mFolders; }
        }

        IReadOnlyList<IFile> IFolder.Files
        {
            get { return this.mFiles; }
        }

        IFolderNewFileDelegate IFolder.NewFile
        {
            // Returns the private method as the delegate, so callers invoke NewFileImpl on this
            // folder.
            get { return NewFileImpl; }
        }

        /// <summary>
        /// Creates an empty target file and then copies srcFile's contents into it. The result
        /// reports kDuplicate when the created name differs from the requested one, for example
        /// when a unique name was generated.
        /// </summary>
        private async Task<Tuple<IFile, RenameReason>> NewFileImpl(
            string fileName, StorageFile srcFile, 
            CollisionOptions options, CancellationToken cancellationToken)
        {
            CreationCollisionOption cco;
            // Any value other than the two named options, including kFail, maps to FailIfExists.
            switch (options)
            {
                case CollisionOptions.kCreateUniqueName:
                    cco = CreationCollisionOption.GenerateUniqueName;
                    break;
                case CollisionOptions.kOverwrite:
                    cco = CreationCollisionOption.ReplaceExisting;
                    break;
                case CollisionOptions.kFail:
                default:
                    cco = CreationCollisionOption.FailIfExists;
                    break;
            }

            StorageFile file;
            try
            {
                file = await this.mFolder.CreateFileAsync(fileName, cco);
            }
            catch (Exception ex)
            {
                Exception mapped = IOExceptionMapper.MapException(ex);
                // When the mapper returns null, the original exception is rethrown with its stack
                // intact.
                if (mapped != null) throw mapped;
                throw;
            }

            // The created name can differ from the request: asking for "a.txt" under
            // kCreateUniqueName while "a.txt" exists gives a generated name, so reason becomes
            // kDuplicate; under kOverwrite the names match and it stays kNotRenamed.
            string newFileName = file.Name;
            cancellationToken.ThrowIfCancellationRequested();
            await srcFile.CopyFileAsync(file);
            cancellationToken.ThrowIfCancellationRequested();
            // Looked up by the created name, not the requested one, so the wrapper matches the
            // file just written.
            IFile resultFile = await this.AssureFile(newFileName, cancellationToken);
            RenameReason reason = newFileName == fileName 
                ? RenameReason.kNotRenamed : RenameReason.kDuplicate;
            return new Tuple<IFile, RenameReason>(resultFile, reason);
        }

        #endregion

        public override bool Equals(object other)
        {
            if (ReferenceEquals(this, other)) return true;
            var folderImpl = other as StorageFolderImpl;
            if (folderImpl == null) return false;
            StorageFolder left = this.mFolder, right = folderImpl.mFolder;
            return left.Name == right.Name && left.Path == right.Path;
        }

        public override int GetHashCode()
        {
            // Uses the same name and path as Equals, so equal wrappers hash alike.
            return this.mFolder.Name.GetHashCode() ^ this.mFolder.Path.GetHashCode();
        }

        /// <summary>
        /// Completes synchronously and ignores the token; each new subfolder is wired to remove
        /// itself from this folder's list on delete.
        /// </summary>
        private Task<IFolder> CreateSubfolderAsync(StorageFolder storageFolder, CancellationToken token)
        {
            return Task.FromResult<IFolder>(new StorageFolderImpl(storageFolder,
                                                                  this.mFileSource, this.OnStorageFolderDelete));
        }

        private async Task<IFile> CreateChildFileAsync(StorageFile storageFile, CancellationToken token)
        {
            // Each file wrapper is given this folder's source ID and OnStorageFileDelete, so a
            // deleted file leaves mFiles.
            StorageFileImpl file = await StorageFileImpl.Create(storageFile,
                                                                 this.mFileSource.ID, this.OnStorageFileDelete, false);
            token.ThrowIfCancellationRequested();
            return file;            
        }
    }

    internal static class StorageFolderImplExtensions
    {
        public static async Task<StorageFileImpl> AssurePath(
            this StorageFolderImpl rootFolder, StorageFile file, 
            CancellationToken cancellationToken)
        {
            // When no folder path is found for the file, the method returns null without a lookup.
            string[] path = rootFolder.Folder.GetFolderPath(file);
            if (path == null) return null;
            IFile intermediateFile = await rootFolder.AssurePath(
                path, file.Name, cancellationToken);
            // The cast requires the located item to be a StorageFileImpl.
            return (StorageFileImpl)intermediateFile;
        }
    }
}
