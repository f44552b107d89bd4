/*
 * Stands for one cloud folder and keeps its in-memory lists of child folders and files in step
 * with the service. RefreshAsync fetches the folder's assets through the session of the shared
 * WelroFenState and splits them into folders and files. It sorts each group by name and merges
 * both lists at the same time. New children carry this folder's full path and a callback, and a
 * child calls it after its own delete succeeds so this folder drops it. New files are uploaded
 * through the same state's outbox and then looked up by their final name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Adobe.Utils;
using Adobe.Utils.Serialization;
using Files;
using WelroFen.API;
using Windows.Storage;

namespace WelroFen.Files
{
    /// <summary>
    /// Cloud folder. Its identity is its asset ID; its Path is built from its own full folder
    /// path, so the root's Path is WelroFenFileSystem.RootFolderPath and a folder's Path equals
    /// WelroFenFileSystem.GetFileParentPath of the files in it.
    /// </summary>
    class WelroFenFolder : IFolder, IFolderItem
    {
        // -- WelroFenFolder serialization --
        [DataContract]
        public sealed class Serialized
        {
            /// <summary>
            /// The folder's own full path, which is empty for the root; IFolderItem.Path returns it
            /// serialized to a string.
            /// </summary>
            [DataMember(Order = 1)]
            public string[] FolderPath;
        }

        // -- Callbacks --
        public delegate void FolderDeletedDelegate(WelroFenFolder folder);

        // -- Private data --
        private readonly WelroFenState mWelroFen;
        /// <summary>
        /// The path of the parent folder, null for the root; as for WelroFenFile, the folder's
        /// own full path is this path and its name.
        /// </summary>
        private readonly string[] mParentPath;
        private readonly string mName;
        /// <summary>
        /// The parent path plus the name, so parent ["Docs"] and name "Tax" give ["Docs", "Tax"].
        /// Children get this array as their parent path.
        /// </summary>
        private readonly string[] mFolderPath;
        private readonly string mAssetID;
        /// <summary>
        /// RefreshAsync merges these lists, and the deletion callbacks remove entries from them.
        /// </summary>
        private readonly List<IFolder> mFolders = new List<IFolder>();
        private readonly List<IFile> mFiles = new List<IFile>();

        /// <summary>
        /// The parent sets it for each child, and the root has none. It is cleared after the first
        /// successful delete, so the parent is told only once.
        /// </summary>
        private FolderDeletedDelegate mDeletedProc;
        /// <summary>
        /// The serialized path, built the first time IFolderItem.Path is read.
        /// </summary>
        private string mIFilePath;

        // -- Construction --
        internal static WelroFenFolder CreateRoot(WelroFenState welroFen, string rootID)
        {
            // The root has no parent path, an empty name and no deletion callback, so its own
            // folder path is an empty array.
            return new WelroFenFolder(welroFen, null, "", rootID, null);
        }

        private WelroFenFolder(WelroFenState welroFen, string[] parentPath, string name, string assetID, FolderDeletedDelegate deletedProc)
        {
            mWelroFen = welroFen;
            mParentPath = parentPath;
            mName = name;
            // Concat builds a new array, so the parent's array is left unchanged; that parent
            // array is still kept as mParentPath and shared by its siblings.
            mFolderPath = parentPath == null ? new string[0] : parentPath.Concat(new[] { name }).ToArray();
            mAssetID = assetID;
            mDeletedProc = deletedProc;
        }

        // -- Public state --
        public string AssetID
        {
            get { return mAssetID; }
        }

        /// <summary>
        /// The path of the parent folder, as GetFolderPathAsync reports it; null for the root.
        /// </summary>
        public string[] FolderPath
        {
            // A copy, so callers cannot edit the path the children share.
            get { return mParentPath == null ? null : (string[])mParentPath.Clone(); }
        }

        // -- IFolderItem members --
        string IFolderItem.FileName
        {
            get { return mName; }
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
                // The string is built once and reused, because mFolderPath is readonly and this
                // class never changes its contents.
                if (mIFilePath == null)
                {
                    var serializable = new Serialized { FolderPath = mFolderPath };
                    mIFilePath = SerializationUtils.SerializeToString(serializable);
                }

                return mIFilePath;
            }
        }

        string IFolderItem.FileSourceID
        {
            get { return WelroFenFileSystem.ID; }
        }

        async Task IFolderItem.DeleteAsync()
        {
            try
            {
                await mWelroFen.Session.DeleteItemAsync(mAssetID, true);

                // The parent is told only after the service call returns; if the call throws, the
                // folder stays in the parent's list.
                if (mDeletedProc != null)
                {
                    mDeletedProc(this);
                    mDeletedProc = null;
                }
            }
            catch (Exception e)
            {
                // Any failure, from the service or from the callback, is rethrown as a localized
                // error that names this folder, with the original exception kept as the inner one.
                throw LocalizedException.FromLocalizedString(JalvoZa.LocalizedStrings.IDS_CLOUD_DELETE_FILE_GENERIC_ERROR.Replace("$FILE_NAME$", ((IFolderItem)this).FileName), e);
            }
        }

        // -- IFolder members --
        async Task IFolder.RefreshAsync(CancellationToken token)
        {
            var contents = await mWelroFen.Session.GetFolderAssetsAsync(mAssetID, token);

            var childFolders = new List<FolderMetaData>();
            var childFiles = new List<FileMetaData>();
            // Items that are neither folder nor file metadata are dropped.
            foreach (var item in contents)
            {
                if (item is FolderMetaData)
                    childFolders.Add((FolderMetaData)item);
                else if (item is FileMetaData)
                    childFiles.Add((FileMetaData)item);
            }

            childFolders = childFolders.OrderBy(n => n.Name).ToList();
            childFiles = childFiles.OrderBy(n => n.Name).ToList();

            // The two merges run at the same time and work on separate lists, mFolders and mFiles.
            await Task.WhenAll(new[] { SynchronizeFoldersAsync(childFolders, token), SynchronizeFilesAsync(childFiles, token) });
        }

        private Task SynchronizeFoldersAsync(List<FolderMetaData> childFolders, CancellationToken cancellationToken)
        {
            // Children are matched on asset ID, and the cast expects every entry to be a
            // WelroFenFolder. Each new child gets mFolderPath as its parent path and
            // OnFolderDelete as its callback.
            return mFolders.SynchronizeWith(childFolders,
                (iFolder, folderMetaData) => ((WelroFenFolder)iFolder).mAssetID == folderMetaData.ID,
                (folderMetaData, token) => Task.FromResult((IFolder)new WelroFenFolder(mWelroFen,
                    mFolderPath, folderMetaData.Name, folderMetaData.ID, OnFolderDelete)),
                cancellationToken);
        }

        private Task SynchronizeFilesAsync(List<FileMetaData> childFiles, CancellationToken cancellationToken)
        {
            return mFiles.SynchronizeWith(childFiles,
                (iFile, fileMetaData) => ((WelroFenFile)iFile).AssetID == fileMetaData.ID,
                (fileMetaData, token) => Task.FromResult((IFile)new WelroFenFile(mWelroFen, fileMetaData, mFolderPath, OnFileDelete)),
                cancellationToken);
        }

        IReadOnlyList<IFolder> IFolder.Folders
        {
            get { return mFolders; }
        }

        IReadOnlyList<IFile> IFolder.Files
        {
            get { return mFiles; }
        }

        IFolderNewFileDelegate IFolder.NewFile
        {
            get { return NewFileImpl; }
        }

        /// <summary>
        /// Uploads through the outbox. kFail makes an existing name an error; otherwise the
        /// service picks a new name, and the reason tells a duplicate from a changed name.
        /// </summary>
        private async Task<Tuple<IFile, RenameReason>> NewFileImpl(string fileName, StorageFile file, CollisionOptions options, CancellationToken cancellationToken)
        {
            var outBox = await mWelroFen.GetOutBoxAsync(cancellationToken);
            // Passing true, which happens only for kFail, makes a name that is already taken an
            // error.
            RenameResponse response = await outBox.UploadNewFile(mAssetID, fileName, file, options == CollisionOptions.kFail, cancellationToken);

            string resultName = fileName;
            RenameReason reason = RenameReason.kNotRenamed;
            // A null response, a null RenamedTo or a RenamedTo equal to the requested name all
            // count as no rename. For example, "a.pdf" returned as "a (1).pdf" with IsDuplicate
            // true gives kDuplicate.
            if (response != null && response.RenamedTo != null && response.RenamedTo != fileName)
            {
                resultName = response.RenamedTo;
                reason = response.IsDuplicate() ? RenameReason.kDuplicate : RenameReason.kInvalidFileName;
            }

            // The file is looked up by the name the service actually used, not by the requested
            // one.
            IFile newFile = await this.AssureFile(resultName, cancellationToken);
            return new Tuple<IFile, RenameReason>(newFile, reason);
        }

        // -- Deletion callbacks --
        private void OnFolderDelete(WelroFenFolder folder)
        {
            // Remove uses Equals, so the match is made on asset ID.
            mFolders.Remove(folder);
        }

        private void OnFileDelete(WelroFenFile file)
        {
            mFiles.Remove(file);
        }

        // -- Public members --
        public override bool Equals(object other)
        {
            if (this == other)
                return true;

            var otherFolder = other as WelroFenFolder;
            if (otherFolder == null)
                return false;

            // Two folder objects with the same asset ID are equal, whatever their names or paths.
            // GetHashCode hashes the same ID, so hashed collections agree with Equals.
            return mAssetID == otherFolder.mAssetID;
        }

        public override int GetHashCode()
        {
            return mAssetID.GetHashCode();
        }
    }
}
