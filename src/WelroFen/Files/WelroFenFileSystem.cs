/*
 * Exposes a folder tree rooted at one WelroFenFolder through the IUserFilesContainer and
 * IUserFilesSource interfaces. Files and folders are identified by strings that SerializationUtils
 * builds from Serialized records holding a folder path array, plus a file name for files.
 * FileFromPathAsync turns such a string back into a file by asking the root folder to resolve the
 * path. GetFileParentPath and RootFolderPath build folder identifiers in the same format. After
 * Dispose the root is null, so GetRootFolderAsync yields null and FileFromPathAsync returns null.
 */
using Adobe.Utils.Serialization;
using Files;
using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.Storage;

namespace WelroFen.Files
{
    public class WelroFenFileSystem : IUserFilesContainer, IUserFilesSource
    {
        private WelroFenFolder mRootFolder;

        public const string ID = "WelroFenFileSystem";


        internal WelroFenFileSystem(WelroFenFolder rootFolder)
        {
            mRootFolder = rootFolder;
        }


        internal WelroFenFolder RootFolder { get { return mRootFolder; } }


        Task<IFolder> IUserFilesContainer.GetRootFolderAsync(CancellationToken cancellationToken)
        {
            return Task.FromResult<IFolder>(mRootFolder);
        }


        Task<string[]> IUserFilesContainer.GetFolderPathAsync(IFolderItem folderItem, CancellationToken cancellationToken)
        {
            // Returns null for any item that is neither a WelroFenFile nor a WelroFenFolder.
            return Task.FromResult(
                folderItem is WelroFenFile
                ? (folderItem as WelroFenFile).FolderPath
                : folderItem is WelroFenFolder
                ? (folderItem as WelroFenFolder).FolderPath
                : null);
        }


        string IUserFilesSource.ID
        {
            get { return ID; }
        }


        /// <summary>
        /// Every failure, including a malformed string, a failed path resolution or cancellation,
        /// is swallowed and returns null instead of throwing.
        /// </summary>
        async Task<IFile> IUserFilesSource.FileFromPathAsync(string serialized, CancellationToken cancellationToken)
        {
            try
            {
                WelroFenFile.Serialized serializedFile = SerializationUtils.DeserializeFromString<WelroFenFile.Serialized>(serialized);
                // The "as" cast also yields null when the resolved item is not a WelroFenFile.
                return await mRootFolder.AssurePath(serializedFile.FolderPath, serializedFile.FileName, cancellationToken) as WelroFenFile;
            }
            catch (Exception)
            {
            }
            return null;
        }


        public void Dispose()
        {
            mRootFolder = null;
        }


        /// <summary>
        /// Turns a file identifier into its containing folder's identifier by keeping the folder
        /// path and dropping the file name.
        /// </summary>
        public static string GetFileParentPath(string fileItemID)
        {
            WelroFenFile.Serialized serializedFile = SerializationUtils.DeserializeFromString<WelroFenFile.Serialized>(fileItemID);
            return SerializationUtils.SerializeToString(new WelroFenFolder.Serialized { FolderPath = serializedFile.FolderPath });
        }


        /// <summary>
        /// The serialized root identifier is built once on first read and reused. An empty path
        /// array denotes the root folder.
        /// </summary>
        private static string mRootFolderPath;
        public static string RootFolderPath
        {
            get
            {
                if (mRootFolderPath == null)
                    mRootFolderPath = SerializationUtils.SerializeToString(new WelroFenFolder.Serialized { FolderPath = new string[0] });
                return mRootFolderPath;
            }
        }
    }
}
