/*
 * Models one OneDrive folder as a node in a tree of folder and file objects. A root is built with
 * an empty path, and each child is built from its parent's path plus its own name. Each child also
 * holds a callback into its parent, so a successful delete removes it from the parent's list.
 * Refreshing fetches the folder's contents from the session, splits them into folders and files
 * sorted by name, and reconciles the cached child lists by item ID, creating objects for new
 * entries. The session, cache and out box are handed unchanged to every child, and new files are
 * uploaded through the shared out box.
 */
using Adobe.Utils;
using Adobe.Utils.Serialization;
using Files;
using OneDrive.API;
using OneDrive.Session;
using OneDrive.Types;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Windows.Storage;

namespace OneDrive.Files
{
    class OneDriveFolder : global::Files.IFolder, global::Files.IFolderItem
    {
        #region Fields

        private readonly OneDrive.Session.IOneDriveSession mSession;
        private readonly OneDriveCache mCache;
        private readonly OutBox mOutBox;
        /// <summary>
        /// Names from the root down to and including this folder. The last element is this folder's
        /// own name, and the root's path is empty.
        /// </summary>
        private readonly string[] mFolderPath;
        private readonly string mFolderID;
        /// <summary>
        /// Child lists stay empty until the first RefreshAsync and are exposed directly as the
        /// read-only Folders and Files lists.
        /// </summary>
        private readonly List<global::Files.IFolder> mFolders = new List<global::Files.IFolder>();
        private readonly List<global::Files.IFile> mFiles = new List<global::Files.IFile>();

        /// <summary>
        /// Set to null after its first call, so the parent's removal callback runs at most once.
        /// </summary>
        private FolderDeletedDelegate mDeleteProc;
        /// <summary>
        /// Lazily built serialized form of the ID and path, cached because both fields are
        /// readonly.
        /// </summary>
        private string mIFilePath = null;

        #endregion

        #region Public Statics

        public static OneDriveFolder CreateRoot(OneDrive.Session.IOneDriveSession session, OneDriveCache cache, OutBox outBox, string rootId)
        {
            // A null parent path gives the root an empty path, so the empty name is never stored.
            // No delete callback is set, so deleting the root notifies no parent.
            return CreateFolder(session, cache, outBox, null, rootId, "", null);
        }

        #endregion

        #region Private Statics

        private static OneDriveFolder CreateFolder(OneDrive.Session.IOneDriveSession session, OneDriveCache cache, OutBox outBox, string[] parentPath, string folderID, string folderName, FolderDeletedDelegate deleteProc)
        {
            string[] folderPath;

            if (parentPath == null)
            {
                folderPath = new string[] { };
            }
            else
            {
                // For example, parent ["A","B"] and name "C" give ["A","B","C"]. Children of the
                // root receive an empty array, not null, so their path is ["X"].
                folderPath = new string[parentPath.Length + 1];
                parentPath.CopyTo(folderPath, 0);
                folderPath[parentPath.Length] = folderName;
            }

            return new OneDriveFolder(session, cache, outBox, folderPath, folderID, deleteProc);
        }

        #endregion

        #region Construction

        private OneDriveFolder(OneDrive.Session.IOneDriveSession session, OneDriveCache cache, OutBox outBox, string[] folderPath, string folderID, FolderDeletedDelegate deleteProc)
        {
            mSession = session;
            mCache = cache;
            mOutBox = outBox;
            // Cloned so that later changes to the caller's array cannot change this folder's
            // identity.
            mFolderPath = (string[]) folderPath.Clone();
            mFolderID = folderID;
            mDeleteProc = deleteProc;
        }

        #endregion

        #region Public Properties

        public string FolderID
        {
            get { return mFolderID; }
        }

        public string[] FolderPath
        {
            get
            {
                // Returns the parent's path, not this folder's: ["A","B","C"] yields ["A","B"],
                // and the root yields null.
                if (mFolderPath.Length > 0)
                {
                    var parentPath = new string[mFolderPath.Length - 1];
                    Array.Copy(mFolderPath, parentPath, parentPath.Length);
                    return parentPath;
                }

                return null;
            }
        }

        #endregion

        #region Deletion Callbacks

        /// <summary>
        /// List.Remove uses the Equals override, so any object with the same folder ID is removed.
        /// </summary>
        private void OnFolderDelete(OneDriveFolder folder)
        {
            mFolders.Remove(folder);
        }

        private void OnFileDelete(OneDriveFile file)
        {
            mFiles.Remove(file);
        }

        #endregion

        #region Protected Types

        /// <summary>
        /// Carries the folder ID and the full path including the folder's own name. It is the
        /// payload behind IFolderItem.Path.
        /// </summary>
        [DataContract]
        public sealed class Serialized
        {
            [DataMember(Order = 1)]
            public string ID;

            [DataMember(Order = 1)]
            public string[] FolderPath;
        }

        #endregion

        #region IFolderItem

        string IFolderItem.FileName
        {
            // The last path element is the display name, and the root reports an empty name.
            get { return mFolderPath.Length > 0 ? mFolderPath[mFolderPath.Length - 1] : ""; }
        }

        DateTime? IFolderItem.Modified
        {
            get { return null; }
        }

        DateTime? IFolderItem.CreationDate
        {
            get { return null; }
        }

        string IFolderItem.Path
        {
            get
            {
                if (mIFilePath == null)
                {
                    var serialized = new Serialized { ID = this.FolderID, FolderPath = mFolderPath };
                    mIFilePath = SerializationUtils.SerializeToString(serialized);
                }
                return mIFilePath;
            }
        }

        string IFolderItem.FileSourceID
        {
            get { return "OneDriveFilesSource"; }
        }

        async Task IFolderItem.DeleteAsync()
        {
            try
            {
                // The server delete must succeed before the parent is told. On failure the
                // callback is skipped and the error is rethrown as a localized message naming the
                // folder.
                await mSession.DeleteItemAsync(mFolderID);

                if (mDeleteProc != null)
                {
                    mDeleteProc(this);
                    mDeleteProc = null;
                }
            }
            catch(Exception e)
            {
                throw LocalizedException.FromIdWithFormatting("IDS_CLOUD_DELETE_FILE_GENERIC_ERROR", "$FILE_NAME$", ((global::Files.IFolderItem)this).FileName, e);
            }
        }

        #endregion

        #region IFolder

        async Task IFolder.RefreshAsync(System.Threading.CancellationToken token)
        {
            var contents = await FetchContentsAsync(token);
            var childFolders = contents.Item1;
            var childFiles = contents.Item2;

            // Folders and files are synchronized concurrently, which works because each task
            // touches only its own list.
            await Task.WhenAll(new[] { SynchronizeFoldersAsync(childFolders, token), SynchronizeFilesAsync(childFiles, token) });
        }

        private async Task<Tuple<List<FolderItem>, List<FolderItem>>> FetchContentsAsync(System.Threading.CancellationToken token)
        {
            var contentsResponse = await mSession.GetFolderContentsAsync(mFolderID, token);

            var childFolders = new List<FolderItem>();
            var childFiles = new List<FolderItem>();

            foreach (var item in contentsResponse.Data)
            {
                // Items that are neither folder nor file are dropped.
                if (item.IsFolder())
                {
                    childFolders.Add(item);
                }
                else if (item.IsFile())
                {
                    childFiles.Add(item);
                }
            }

            // Both lists are ordered by Name before synchronization, so children appear in name
            // order.
            childFolders = childFolders.OrderBy(n => n.Name).ToList();
            childFiles = childFiles.OrderBy(n => n.Name).ToList();

            return new Tuple<List<FolderItem>, List<FolderItem>>(childFolders, childFiles);
        }

        private Task SynchronizeFoldersAsync(System.Collections.Generic.List<FolderItem> childFolders, System.Threading.CancellationToken cancellationToken)
        {
            // Existing children are matched to fetched entries by folder ID. The cast assumes
            // mFolders holds only OneDriveFolder objects. Each new child receives this folder's
            // path as its parent path and OnFolderDelete as its delete callback.
            return mFolders.SynchronizeWith(childFolders,
                (iFolder, folderMetaData) => ((OneDriveFolder)iFolder).mFolderID == folderMetaData.ID,
                (folderMetaData, token) => Task.FromResult((global::Files.IFolder)CreateFolder(mSession, mCache, mOutBox, mFolderPath, folderMetaData.ID, folderMetaData.Name,
                    new FolderDeletedDelegate(OnFolderDelete))),
                cancellationToken);
        }

        private Task SynchronizeFilesAsync(System.Collections.Generic.List<FolderItem> childFiles, System.Threading.CancellationToken cancellationToken)
        {
            // Files are matched by ID in the same way. Each new file gets this folder's path and
            // ID plus OnFileDelete.
            return mFiles.SynchronizeWith(childFiles,
                (iFile, fileMetaData) => ((OneDriveFile)iFile).ID == fileMetaData.ID,
                (fileMetaData, token) => Task.FromResult((global::Files.IFile)new OneDriveFile(mSession, mCache, mOutBox, fileMetaData, this.mFolderPath, this.mFolderID, new OneDriveFile.FileDeletedDelegate(OnFileDelete))), cancellationToken);
        }

        IReadOnlyList<global::Files.IFolder> global::Files.IFolder.Folders
        {
            get { return mFolders; }
        }

        IReadOnlyList<global::Files.IFile> global::Files.IFolder.Files
        {
            get { return mFiles; }
        }

        global::Files.IFolderNewFileDelegate global::Files.IFolder.NewFile
        {
            get { return NewFileImpl; }
        }

        /// <summary>
        /// Maps the caller's collision option onto the service's overwrite option, with fail and
        /// any unknown value both meaning no overwrite.
        /// </summary>
        private async Task<Tuple<global::Files.IFile, global::Files.RenameReason>> NewFileImpl(string fileName, StorageFile file, CollisionOptions options, System.Threading.CancellationToken cancellationToken)
        {
            OverwriteOptions overwriteOptions;

            switch (options)
            {
                case CollisionOptions.kCreateUniqueName:
                    overwriteOptions = OverwriteOptions.kChooseNewName;
                    break;
                case CollisionOptions.kOverwrite:
                    overwriteOptions = OverwriteOptions.kTrue;
                    break;
                case CollisionOptions.kFail:
                default:
                    overwriteOptions = OverwriteOptions.kFalse;
                    break;
            }

            // The file is uploaded by folder ID through the shared out box.
            UploadResponse uploadResponse = await mOutBox.UploadFile(FolderID, file, fileName, overwriteOptions, cancellationToken);
            String returnedFileName = uploadResponse.Name;
            // The file object is looked up by the name the service returned, which can differ from
            // the requested one.
            global::Files.IFile newFile = await this.AssureFile(returnedFileName, cancellationToken);
            // The service's returned name decides the reason. If it equals the requested name, the
            // file was not renamed. A difference is a unique name chosen on collision when one was
            // asked for, otherwise a name the service changed.
            global::Files.RenameReason newFileRenameReason = (returnedFileName == fileName) ? global::Files.RenameReason.kNotRenamed
                : (options == CollisionOptions.kCreateUniqueName ? global::Files.RenameReason.kDuplicate : global::Files.RenameReason.kInvalidFileName);
            return new Tuple<global::Files.IFile, global::Files.RenameReason>(newFile, newFileRenameReason);
        }

        #endregion

        #region IEquatable

        /// <summary>
        /// Identity is the folder ID, so two objects for the same server folder compare equal
        /// regardless of path.
        /// </summary>
        public override bool Equals(object other)
        {
            if (this == other)
                return true;

            var otherFolder = other as OneDriveFolder;
            if (otherFolder == null)
                return false;

            return this.mFolderID == otherFolder.mFolderID;
        }

        public override int GetHashCode()
        {
            // The hash is based on the folder ID to stay consistent with Equals.
            return this.mFolderID.GetHashCode();
        }

        #endregion

        #region Private Types

        /// <summary>
        /// Supplied by the parent when creating a child and invoked once after the child is deleted
        /// on the server.
        /// </summary>
        public delegate void FolderDeletedDelegate(OneDriveFolder folder);

        #endregion
    }
}
