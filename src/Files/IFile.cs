/*
 * Contract for a file that adds size and MIME type to the shared folder-item members. It offers
 * three ways to obtain a StorageFile: a fetch with optional download progress, a local-only
 * lookup, and a validated local lookup. A separate call reports that the file changed.
 */
using Adobe.Utils.Net;
using System;
using System.Threading.Tasks;
using Windows.Storage;
using System.Threading;

namespace Files {
    public interface IFile : IFolderItem {
        UInt64 Size { get; }
        String MimeType { get; }
        Task<StorageFile> GetFileAsync(CancellationToken cancellationToken, IProgress<DownloadProgressValue> downloadProgress = null);
        Task<StorageFile> GetLocalFileAsync(CancellationToken cancellationToken);
        Task<StorageFile> GetValidatedLocalFileAsync(CancellationToken cancellationToken, Boolean assumeValidOnError);
        Task FileChanged(CancellationToken cancellationToken);
    }
}
