/*
 * Contract for a local file cache. Files are located by a folder-path array plus a file name and
 * can optionally be created. They can be deleted one at a time or all together, or enumerated
 * through a callback. MaxCacheBytes may be null.
 */
using System;
using System.Threading.Tasks;
using Windows.Storage;
using System.Threading;

namespace Files {
    public interface ICacheStorage {
        Task<StorageFile> GetFileAsync(String[] path, String fileName, Boolean bCreate, CancellationToken token);
        Task DeleteFileAsync(String[] folderPath, String fileName);
        Task DeleteFilesAsync();
        Task EnumerateFiles(Action<StorageFile> callback, CancellationToken cancellationToken);
        UInt64? MaxCacheBytes { get; }
    }
}
