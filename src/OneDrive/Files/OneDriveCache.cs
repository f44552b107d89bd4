using Adobe.Utils.Async;
using Adobe.Utils.Files;
using Adobe.Utils.Net;
using Files;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Streams;

namespace OneDrive.Files
{
    /// <summary>
    ///     Caches the intermediate PDFs downloaded from OneDrive.
    /// </summary>
    internal class OneDriveCache
    {
        /// <summary>
        ///     Creates a new instance of the <see cref="OneDriveCache"/> class.
        /// </summary>
        /// <param name="session">The session .</param>
        public async static Task<OneDriveCache> CreateAsync(OneDrive.Session.IOneDriveSession session) 
        {
            // Storage is cleared on creation because a new instance starts with no current entry.
            // Any leftover files would otherwise never be tracked or deleted.
            ICacheStorage storage = WelroFen.Cache.NoneCache.OneDriveInstance;
            await storage.DeleteFilesAsync().ConfigureAwait(false);
            return new OneDriveCache(session, storage);
        }
        private Adobe.Utils.Async.MultiCancellation mMultiCancellation = new Adobe.Utils.Async.MultiCancellation();

        /// <summary>
        ///     Creates a new instance of the <see cref="OneDriveCache"/> class.
        /// </summary>
        /// <param name="session">The session .</param>
        /// <param name="cacheStorage">The <seealso cref="ICacheStorage"/>.</param>
        private OneDriveCache(OneDrive.Session.IOneDriveSession session, ICacheStorage cacheStorage)
        {
            mSession = session;
            mCacheStorage = cacheStorage;
        }

        /// <summary>
        ///     Returns the local file for a given an assetID from the cache or null if the file doesn't exist in the cache.
        /// </summary>
        /// <param name="assetID">An identifier for the intermediate PDF.</param>
        /// <param name="callerCancellationToken">Cancellation token to cancel this operation.</param>
        public async Task<StorageFile> GetLocalFileAsync(string assetID, CancellationToken callerCancellationToken)
        {
            // Running through mMultiCancellation ties this call to the Cancel issued in Dispose as
            // well as to the caller's token.
            return await mMultiCancellation.Execute(
                cancellationToken => GetLocalFileInternalAsync(assetID, cancellationToken), callerCancellationToken)
                .ConfigureAwait(false);
        }

        /// <summary>
        ///     Returns the local file for a given an assetID from the cache or null if the file doesn't exist in the cache.
        /// </summary>
        /// <param name="assetID">An identifier for the intermediate PDF.</param>
        /// <param name="assumeValidOnError">
        ///     Determines if the file is assumed to be valid in the case where the file is invalid or a
        ///     validation error occurs.
        /// </param>
        /// <param name="callerCancellationToken">Cancellation token to cancel this operation.</param>
        public async Task<StorageFile> GetValidLocalFileAsync(string assetID, bool assumeValidOnError, CancellationToken callerCancellationToken)
        {
            return await mMultiCancellation.Execute(
                cancellationToken => GetValidLocalFileInternalAsync(assetID, assumeValidOnError, cancellationToken), callerCancellationToken)
                .ConfigureAwait(false);
        }

        /// <summary>
        ///     Returns the local file for a given assetID and downloads it if it doesn't exist in the cache.
        /// </summary>
        /// <param name="assetID">An identifier for the intermediate PDF.</param>
        /// <param name="folder">The folder path.</param>
        /// <param name="fileName">The file name.</param>
        /// <param name="callerCancellationToken">Cancellation token to cancel this operation.</param>
        /// <param name="progress">Pass in an instance of <seealso cref="IProgress{T}"/> to recieve progress notifications.</param>
        public Task<StorageFile> GetFileAsync(string assetID, string[] folder, string fileName, CancellationToken callerCancellationToken, IProgress<DownloadProgressValue> progress)
        {
            return mMultiCancellation.Execute(
                async cancellationToken =>
                {
                    // Passing false means no cached copy is returned here, so this path always
                    // falls through to the download.
                    var localFile = await GetValidLocalFileInternalAsync(assetID, false, cancellationToken).ConfigureAwait(false);
                    return localFile ?? await DownloadFileInternalAsync(assetID, folder, fileName, cancellationToken, progress).ConfigureAwait(false);
                }, callerCancellationToken);
        }

        /// <summary>
        ///     Returns the local file for a given assetID from the cache or null if the file doesn't exist in the cache.
        /// </summary>
        /// <param name="assetID">An identifier for the intermediate PDF.</param>
        /// <param name="assumeValidOnError">Determines if the file is assumed to be valid in the case a validation error occurs.</param>
        /// <param name="cancellationToken">Cancellation token to cancel this operation.</param>
        private async Task<StorageFile> GetValidLocalFileInternalAsync(string assetID, bool assumeValidOnError, CancellationToken cancellationToken)
        {
            // When assumeValidOnError is false this returns null without looking at the cache, so
            // only a true flag can yield the cached file.
            var localFile = assumeValidOnError
                ? await GetLocalFileInternalAsync(assetID, cancellationToken).ConfigureAwait(false) : null;
            return localFile;
        }

        /// <summary>
        ///     Returns the local file for a given an assetID from the cache or null if the file doesn't exist in the cache.
        /// </summary>
        /// <param name="assetID">An identifier for the intermediate PDF.</param>
        /// <param name="cancellationToken">Cancellation token to cancel this operation.</param>
        private Task<StorageFile> GetLocalFileInternalAsync(string assetID, CancellationToken cancellationToken)
        {
            // The field is read once into a local, so the null check and the AssetID comparison
            // apply to the same entry.
            var currentFile = mCurrentFile;
            return Task.FromResult((currentFile != null) && currentFile.AssetID == assetID ? currentFile.StorageFile : null);
        }

        /// <summary>
        ///     Returns the local file for a given assetID and downloads it if it doesn't exist in the cache.
        /// </summary>
        /// <param name="assetID">An identifier for the intermediate PDF.</param>
        /// <param name="folder">The folder path.</param>
        /// <param name="fileName">The file name.</param>
        /// <param name="cancellationToken">Cancellation token to cancel this operation.</param>
        /// <param name="progress">Pass in an instance of <seealso cref="IProgress{T}"/> to recieve progress notifications.</param>
        private async Task<StorageFile> DownloadFileInternalAsync(string assetID, string[] folder, string fileName, CancellationToken cancellationToken, IProgress<DownloadProgressValue> progress)
        {
            // The previous entry is removed first, so at most one document stays cached.
            // mCurrentFile is already null while the download runs, so a failed or cancelled
            // download leaves no current entry.
            await DeleteCacheFileInternal().ConfigureAwait(false);

            // Delete the file if it already exists in the cache storage.
            await mCacheStorage.SafeDeleteFileAsync(folder, fileName).ConfigureAwait(false);
            // Cancellation is checked after the old files are gone but before any network request
            // starts.
            cancellationToken.ThrowIfCancellationRequested();

            // Get the content stream from OneDrive and copy to a local file.
            using (var contentStream = await mSession.GetContentStream(assetID, cancellationToken, progress).ConfigureAwait(false))
            {
                StorageFile newFile = null;
                newFile =
                    await mCacheStorage.GetFileAsync(folder, fileName, true, cancellationToken).ConfigureAwait(false);
                try
                {
                    const float progressValue = 1.0f;
                    using (var dataStream = contentStream.AsStreamForRead())
                    {
                        // CopyFromStream returns the number of bytes written, which is used for
                        // the final progress report.
                        var fileSize = await newFile.CopyFromStream(dataStream).ConfigureAwait(false);
                        cancellationToken.ThrowIfCancellationRequested();
                        if (progress != null)
                        {
                            // The final report uses fraction 1.0 and passes the copied byte count
                            // as both values.
                            DownloadProgressValue.Report(progress, progressValue, fileSize, fileSize, true);
                        }
                    }
                }
                catch (Exception error)
                {
                    // Any failure during the copy, including cancellation, removes the partly
                    // written file. mCurrentFile is not set, so the broken file can never be
                    // returned.
                    await mCacheStorage.SafeDeleteFileAsync(folder, fileName).ConfigureAwait(false);
                    throw error;
                }

                // Cache this file as the current one.
                mCurrentFile = new CacheEntry(assetID, folder, fileName, newFile);

                return newFile;
            }
        }

        /// <summary>
        ///     Deletes the cached file associated with the provided Asset ID.
        /// </summary>
        /// <param name="assetID">An identifier for the intermediate PDF.</param>
        public Task DeleteCacheFileAsync(string assetID)
        {
            return mMultiCancellation.Execute(
                async cancellationToken =>
                {
                    // Only the current entry can be deleted; any other assetID does nothing.
                    if ((mCurrentFile != null) && (mCurrentFile.AssetID == assetID))
                    {
                        await DeleteCacheFileInternal().ConfigureAwait(false);
                        // The file is already gone at this point, so cancellation here only stops
                        // the caller from continuing.
                        cancellationToken.ThrowIfCancellationRequested();
                    }
                });
        }

        /// <summary>
        /// Deletes the cached file.
        /// </summary>
        private async Task DeleteCacheFileInternal()
        {
            var entry = mCurrentFile;
            if (entry != null)
            {
                // The field is cleared before the delete is awaited. Concurrent readers then see
                // no entry rather than a file that is being deleted.
                mCurrentFile = null;
                await mCacheStorage.SafeDeleteFileAsync(entry.FolderPath, entry.FileName).ConfigureAwait(false);
            }
        }

        /// <summary>
        ///     Deletes all the cached files.
        /// </summary>
        public Task Dispose()
        {
            // Storage and cancellation are captured before the fields are nulled. After this call,
            // every other member would find null fields, so the instance must not be used again.
            var cacheStorage = mCacheStorage;
            var multiCancellation = mMultiCancellation;
            mSession = null;
            mCacheStorage = null;
            mCurrentFile = null;
            mMultiCancellation = null;
            // Pending operations are cancelled before the files are deleted, so a running download
            // stops instead of writing into storage that is being cleared.
            multiCancellation?.Cancel();
            return cacheStorage.DeleteFilesAsync();
        }

        private OneDrive.Session.IOneDriveSession mSession;
        private ICacheStorage mCacheStorage;
        private CacheEntry mCurrentFile;
    }
}
