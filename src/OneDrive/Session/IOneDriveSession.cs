/*
 * OneDrive item operations addressed by string IDs: reading item info and folder contents,
 * deleting, opening file content as an input stream, and uploading a StorageFile into a folder.
 */
using OneDrive.API;
using OneDrive.Types;
using System;
using System.Threading.Tasks;
using System.Threading;
using Windows.Storage;
using Windows.Storage.Streams;

namespace OneDrive.Session {
    public interface IOneDriveSession {
        bool SignedIn { get; }
        Task<FolderItem> GetItemInfoAsync(String itemID, CancellationToken cancellationToken);
        Task<FolderContents> GetFolderContentsAsync(String folderID, CancellationToken cancellationToken);
        Task DeleteItemAsync(String itemID);
        Task<IInputStream> GetContentStream(String fileID, CancellationToken cancellationToken, IProgress<Adobe.Utils.Net.DownloadProgressValue> progress = null);
        /// <summary>
        /// OverwriteOptions sets the name-collision outcome; progress is optional and uses
        /// DownloadProgressValue even for uploads.
        /// </summary>
        Task<UploadResponse> UploadFile(String folderID, StorageFile file, String fileName, OverwriteOptions options, CancellationToken cancellationToken, IProgress<Adobe.Utils.Net.DownloadProgressValue> progress = null); 

    }
}
