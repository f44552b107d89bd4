/*
 * Exposes a OneDrive root folder as a user files container and rebuilds OneDriveFile instances
 * from the serialized Path strings they produce. The root is required at construction and dropped
 * by Dispose. After that, GetRootFolderAsync throws, while FileFromPathAsync fails inside its try
 * block and returns null.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.Storage;
using Adobe.Utils;
using Adobe.Utils.Net;
using Adobe.Utils.Serialization;
using Files;
using OneDrive.API;
using OneDrive.Session;

namespace OneDrive.Files
{
    internal class OneDriveFilesSource : IUserFilesContainer, IDisposable
    {
        #region Private fields
        private OneDriveFolder mRootFolder;
        #endregion Private fields
        #region Constructors

        public OneDriveFilesSource(OneDriveFolder rootFolder)
        {
            if (rootFolder == null)
            {
                // Rejecting null here means a null root can only come from Dispose.
                throw new ArgumentNullException();
            }

            mRootFolder = rootFolder;
        }

        #endregion Constructors

        #region IUserFilesContainer

        Task<IFolder> IUserFilesContainer.GetRootFolderAsync(CancellationToken cancellationToken)
        {
            var root = mRootFolder;
            // Null only after Dispose.
            if (root == null)
            {
                throw new InvalidOperationException("OneDriveFilesSource: using disposed instance");
            }
            return Task.FromResult((IFolder)root);
        }

        Task<string[]> IUserFilesContainer.GetFolderPathAsync(IFolderItem folderItem, CancellationToken cancellationToken)
        {
            string[] folderPath;
            // Only OneDrive files and folders have a known path; any other item yields a null
            // path.
            if (folderItem is OneDriveFile)
            {
                folderPath = ((OneDriveFile)folderItem).FolderPath;
            }
            else if (folderItem is OneDriveFolder)
            {
                folderPath = ((OneDriveFolder)folderItem).FolderPath;
            }
            else
            {
                folderPath = null;
            }
            return Task.FromResult(folderPath);
        }

        string IUserFilesSource.ID
        {
            get
            {
                return OneDriveFilesSource.ID;
            }
        }

        /// <summary>
        /// OneDriveFile returns this same constant as its FileSourceID, linking its serialized
        /// paths to this source.
        /// </summary>
        public const string ID = "OneDriveFilesSource";

        async Task<IFile> IUserFilesSource.FileFromPathAsync(string serialized, CancellationToken cancellationToken)
        {
            try
            {
                OneDriveFile.Serialized serializedFile = SerializationUtils.DeserializeFromString<OneDriveFile.Serialized>(serialized);
                // Walks from the root along the stored folder path to the stored file name.
                IFile folderFile = await mRootFolder.AssurePath(serializedFile.FolderPath, serializedFile.FileName, cancellationToken);
                var result = folderFile as OneDriveFile;
                // A file found at the same path but with a different ID, for example one that has
                // since been replaced, is treated as not found.
                if (result == null || result.ID != serializedFile.ID)
                {
                    return null;
                }
                else
                {
                    return result;
                }
            }
            catch (Exception)
            {
                // Any failure, such as a malformed string, a lookup error or a disposed source, is
                // reported as null rather than thrown.
                return null;
            }
        }

        void IDisposable.Dispose()
        {
            // Disposal only drops the root reference; the folder itself is not disposed here.
            mRootFolder = null;
        }

        #endregion IUserFilesContainer
    }
}
