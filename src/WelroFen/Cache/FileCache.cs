/*
 * Keeps local copies of remote assets in an ICacheStorage, with a persisted manifest that maps
 * each cache ID to a local path, length and ETag. Creation loads the manifest or replaces an
 * unreadable one, then deletes stored files that the manifest does not list. A lookup returns a
 * cached file only when the session says its ETag is unchanged. Otherwise the asset is downloaded
 * into storage, recorded in the manifest, and the cache is trimmed to the storage byte limit
 * before the manifest is flushed. The lookup, download and delete entry points run their work
 * through one shared MultiCancellation helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Adobe.Utils;
using Adobe.Utils.Async;
using Adobe.Utils.Files;
using Adobe.Utils.Net;
using WelroFen.API;
using WelroFen.Session;
using Files;
using Windows.Storage;


namespace WelroFen.Cache
{
    public class FileCache
    {
        public const string CACHE_MANIFEST_FILENAME = ".$$CacheManifest$$.xml";

        /// <summary>
        /// Shared by the lookup, download and delete entry points; each passes its work a token
        /// from this helper together with the caller's token.
        /// </summary>
        readonly MultiCancellation mMultiCancellationHelper = new MultiCancellation();

        ICacheStorage mCacheStorage;
        CacheManifest mCacheManifest;
        WelroFenSession mWelroFenSession;

        /// <summary>
        /// Set up lazily by AltFolder and kept for the life of the instance, so every fallback file
        /// from MakeCacheFile lands in the same randomly named folder.
        /// </summary>
        private string[] mAltFolder;

        /// <summary>
        /// Private, so instances come only from CreateAsync, which loads the manifest and
        /// synchronizes storage before handing the cache out.
        /// </summary>
        private FileCache(ICacheStorage cacheStorage, CacheManifest cacheManifest, WelroFenSession welroFenSession)
        {
            mCacheStorage = cacheStorage;
            mCacheManifest = cacheManifest;
            mWelroFenSession = welroFenSession;
        }

        internal static async Task<FileCache> CreateAsync(ICacheStorage cacheProvider, WelroFenSession welroFenSession, CancellationToken cancellationToken)
        {
            // A null folder with create false looks up an existing manifest at the storage root; a
            // null result means there is none yet.
            StorageFile manifestFile = await cacheProvider.GetFileAsync(null, CACHE_MANIFEST_FILENAME, false, cancellationToken);
            CacheManifest currentManifest = null;
            if (manifestFile != null)
            {
                // A manifest that cannot be parsed leaves currentManifest null, so it is deleted
                // below and a fresh one is created.
                try
                {
                    currentManifest = await CacheManifest.FromFile(manifestFile);
                }
                catch (Exception)
                {
                    // ignore, we'll init new file
                }

                cancellationToken.ThrowIfCancellationRequested();

                if (currentManifest == null)
                {
                    // The unreadable file is removed before the GetFileAsync call with create true
                    // below, which makes the replacement.
                    await manifestFile.SafeDeleteAsync();
                    cancellationToken.ThrowIfCancellationRequested();
                }
            }

            if (currentManifest == null)
            {
                manifestFile = await cacheProvider.GetFileAsync(null, CACHE_MANIFEST_FILENAME, true, cancellationToken);
                currentManifest = await CacheManifest.InitNewFile(manifestFile);
                cancellationToken.ThrowIfCancellationRequested();
            }

            FileCache result = new FileCache(cacheProvider, currentManifest, welroFenSession);

            // Runs before the cache is returned, so stored files that are missing from the
            // manifest are gone before any lookup.
            await result.SynchronizeAsync(cancellationToken);

            return result;
        }


        public Task<StorageFile> GetLocalFileAsync(CacheID cacheID, CancellationToken callerCancellationToken)
        {
            return mMultiCancellationHelper.Execute(async cancellationToken =>
                await GetLocalFileInternalAsync(cacheID, cancellationToken),
                    callerCancellationToken);
        }

        /// <summary>
        /// assumeValidOnError decides the outcome when the ETag check fails for a reason other than
        /// cancellation: true keeps the cached file, false treats it as changed and deletes it.
        /// </summary>
        public Task<StorageFile> GetValidLocalFileAsync(CacheID cacheID, AssetID assetID, bool assumeValidOnError, CancellationToken callerCancellationToken)
        {
            return mMultiCancellationHelper.Execute(async cancellationToken =>
                await GetValidLocalFileInternalAsync(cacheID, assetID, assumeValidOnError, cancellationToken),
                    callerCancellationToken);
        }
        
        public Task<StorageFile> GetFileAsync(CacheID cacheID, AssetID assetID, string[] folder, string fileName, string mimeType, ulong? nLength, CancellationToken callerCancellationToken, IProgress<DownloadProgressValue> downloadProgress)
        {
            return mMultiCancellationHelper.Execute(async cancellationToken =>
            {
                DownloadAndCopyProgress progressReporter = new DownloadAndCopyProgress(downloadProgress);
                // A known length is given to the progress reporter up front; without it, progress
                // runs with no preset total.
                if (nLength != null)
                { progressReporter.SetLength(nLength.Value); }

                // assumeValidOnError is false here, so a failed ETag check leads to a fresh
                // download instead of a possibly stale file.
                StorageFile result = await GetValidLocalFileInternalAsync(cacheID, assetID, false, cancellationToken);
                if (result == null)
                {
                    result = await DownloadFileInternalAsync(cacheID, assetID, folder, fileName, mimeType, cancellationToken, progressReporter);
                }
                // Reached after either the cache hit or the download, but skipped if either one
                // throws.
                progressReporter.ReportDone();
                return result;
            },
                callerCancellationToken);
        }

        public Task DeleteCacheFileAsync(CacheID cacheID)
        {
            return mMultiCancellationHelper.Execute(async cancellationToken =>
            {
                // The file must be found first because its path is read from the manifest entry
                // that is removed next.
                StorageFile f = await GetLocalFileInternalAsync(cacheID, cancellationToken);
                mCacheManifest.Remove(cacheID);
                await mCacheManifest.Flush();

                if (f != null)
                { await f.DeleteAsync(); }
            });
        }
      
        async Task<StorageFile> GetLocalFileInternalAsync(CacheID cacheID, CancellationToken cancellationToken)
        {
            CacheEntry result = mCacheManifest.GetCacheEntry(cacheID, true);
            if (result != null)
            {
                // NOTE: GetFileAsync may crash when the file no longer exists. It has nothing to do with our cancellationToken,
                // just odd case where disk returns an error.
                // So we use SafeGetFileAsync returning null and we'll try to remote fetch the file.

                StorageFile cachedFile = await StorageFileUtils.SafeGetFileAsync(result.fileSystemPath);
                // Checked after the disk lookup so a cancelled caller gets an exception instead of
                // the file.
                cancellationToken.ThrowIfCancellationRequested();
                return cachedFile;
            }
            return null;
        }
       
        async Task<StorageFile> GetValidLocalFileInternalAsync(CacheID cacheID, AssetID assetID, bool assumeValidOnError, CancellationToken cancellationToken)
        {
            StorageFile cachedFile = await GetLocalFileInternalAsync(cacheID, cancellationToken);
            if (cachedFile != null)
            {
                string cachedETag = mCacheManifest.GetETag(cacheID);

                if (await HasAssetETagChangedAsync(assetID, cachedETag, assumeValidOnError, cancellationToken) == true)
                {
                    // Only the stale file is deleted here. Its manifest entry stays until a later
                    // download removes and resets it, or DeleteCacheFileAsync removes it.
                    await cachedFile.SafeDeleteAsync();
                    cancellationToken.ThrowIfCancellationRequested();
                    cachedFile = null;
                }
            }

            return cachedFile;
        }

        async Task<bool> HasAssetETagChangedAsync(AssetID assetID, string cachedETag, bool assumeValidOnError, CancellationToken cancellationToken)
        {
            // An asset ID is required; a cached file with no stored ETag counts as changed, so it
            // is downloaded again.
            if (assetID == null)
            {
                // A null asset ID is rejected even when a cached file exists, so GetFileAsync and
                // GetValidLocalFileAsync throw here rather than return the file.
                throw new ArgumentNullException("HasAssetETagChangedAsync");
            }
            if (cachedETag == null)
            {
                return true;
            }

            try
            {
                return await mWelroFenSession.HasAssetETagChangedAsync(assetID.Value, cachedETag, cancellationToken);
            }
            catch (OperationCanceledException)
            {
                // Cancellation is rethrown so it is not mistaken for a failed check by the general
                // handler below.
                throw;
            }
            catch (Exception )
            {
                // Any other failure maps to !assumeValidOnError. With true, this returns false
                // ("unchanged") and the cached file is kept. With false, it returns true and the
                // file is deleted.
                return !assumeValidOnError;
            }
        }

        async Task<StorageFile> DownloadFileInternalAsync(CacheID cacheID, AssetID assetID, string[] path, string fileName, string mimeType, CancellationToken cancellationToken, DownloadAndCopyProgress progressReporter)
        {
            // The old entry is dropped before downloading so a failed download cannot leave an
            // entry pointing at the replaced file. It is flushed only on the success or cleanup
            // path.
            mCacheManifest.Remove(cacheID);

            Exception downloadAndCopyException = null;

            using (WelroFenAPI.Download d = await mWelroFenSession.GetDownloadAsync(assetID.Value, cancellationToken, progressReporter.StartDownload()))
            {
                System.IO.Stream stream = d.stream;

                // Created outside the try, so an exception here propagates without the cleanup
                // below.
                StorageFile destinationFile = await MakeCacheFile(path, fileName, mimeType, cancellationToken);

                try
                {
                    IProgress<UInt64> copyProgress = progressReporter.StartCopy();
                    UInt64 fileLength = await destinationFile.CopyFromStream(stream, copyProgress);

                    cancellationToken.ThrowIfCancellationRequested();

                    // The manifest keeps the requested name but the actual destination path, which
                    // may carry an added extension or a GUID name in the fallback folder.
                    mCacheManifest.SetCacheEntry(cacheID, fileName, destinationFile.Path, fileLength, d.eTag);

                    // The new entry's ID is excluded from purging, so the file just downloaded
                    // survives even when it alone exceeds the limit.
                    await PurgeCache(cacheID);
                    cancellationToken.ThrowIfCancellationRequested();

                    await mCacheManifest.Flush();
                    cancellationToken.ThrowIfCancellationRequested();

                    return destinationFile;
                }
                catch (Exception ex)
                {
                    // Captured so cleanup can run first. This includes a cancellation observed
                    // after the copy, which also discards the new file.
                    downloadAndCopyException = ex;
                }

                // destination.CopyFromStream threw:
                //    if there's a destinationFile, attempt to remove from cache.
                //    if we failed, make sure we remove it from the manifest.

                try
                {
                    // Because the rethrow sits in the finally block, an exception from this delete
                    // or flush is replaced by the original download or copy exception.
                    if (destinationFile != null)
                    {
                        await destinationFile.SafeDeleteAsync();
                    }
                    mCacheManifest.Remove(cacheID);
                    await mCacheManifest.Flush();
                }
                finally
                {
                    // we should always rethrow an exception encounted during download or copy.
                    throw downloadAndCopyException;
                }
            }
        }

        /// <summary>
        /// Adds an extension from the MIME type when the name has none. For example, "notes" with a
        /// type that maps to ".txt" becomes "notes.txt". If the requested location is refused, a
        /// GUID name in AltFolder is used instead.
        /// </summary>
        async Task<StorageFile> MakeCacheFile(string[] path, string originalFileName, string mimeType, CancellationToken cancellationToken)
        {
            string fileName = originalFileName;

            string fileNameExtension = System.IO.Path.GetExtension(fileName); // "foo.foo" will give .foo; foo.a.b will give .b
            if (String.IsNullOrWhiteSpace(fileNameExtension))
            {
                // file was presented with no extension. Try and fix it with our mime type map
                fileNameExtension = FileTypeUtils.GetExtensionForMimeType(mimeType);
                if (!String.IsNullOrWhiteSpace(fileNameExtension))
                {
                    fileName += fileNameExtension;
                }
            }

            StorageFile destinationFile = await MakeCacheFileNoMapping(path, fileName, cancellationToken);
            if (destinationFile == null)
            {
                // The GUID keeps only the extension, so "a.pdf" becomes 32 hex digits plus ".pdf"
                // under the single fallback folder.
                fileName = Guid.NewGuid().ToString("N") + fileNameExtension;
                destinationFile = await mCacheStorage.GetFileAsync(AltFolder, fileName, true, cancellationToken);
            }
            return destinationFile;
        }

        /// <summary>
        /// Returns null for names ending in ".pdf" and for PathTooLongException, which sends the
        /// caller to the fallback folder. Other exceptions propagate. The exception type is matched
        /// by its full name string.
        /// </summary>
        async Task<StorageFile> MakeCacheFileNoMapping(string[] path, string fileName, CancellationToken cancellationToken)
        {
            try
            {
                if (System.IO.Path.GetExtension(fileName) != ".pdf")
                {
                    return await mCacheStorage.GetFileAsync(path, fileName, true, cancellationToken);
                }
            }
            catch (Exception ex)
            {
                if (ex.GetType().FullName != "System.IO.PathTooLongException")
                { throw; }
            }
            return null;
        }

        /// <summary>
        /// A one-element folder path usable wherever ICacheStorage takes a string[] folder.
        /// </summary>
        string[] AltFolder
        {
            get
            {
                if (mAltFolder == null)
                {
                    string altFolderName = Guid.NewGuid().ToString("N");
                    mAltFolder = new string[] { altFolderName };
                }
                return mAltFolder;
            }
        }
        #region Manifest Helpers
        /*  replaces the cache info for this cacheID. 
        */
        public async Task RefreshProperties(CacheID cacheID, string newETag, UInt64 newSize)
        {
            // The size may grow, so the cache is purged with this entry protected, then the
            // manifest is written.
            mCacheManifest.RefreshProperties(cacheID, newETag, newSize);

            await PurgeCache(cacheID);

            await mCacheManifest.Flush();
        }

        public async Task RefreshETag(CacheID cacheID, string newETag)
        {
            // No purge is needed because only the ETag changes; the flush persists it.
            mCacheManifest.RefreshETag(cacheID, newETag);
            await mCacheManifest.Flush();
        }

        public string GetETag(CacheID cacheID)
        {
            return mCacheManifest.GetETag(cacheID);
        }


        private async Task SynchronizeAsync(CancellationToken cancellationToken)
        {
            List<Task> deleteFiles = new List<Task>();
            // Deletions start inside the enumeration callback and are only collected there; all of
            // them are awaited together afterwards.
            await mCacheStorage.EnumerateFiles(file =>
                {
                    if (!mCacheManifest.IsCacheFile(file.Path))
                    {
                        deleteFiles.Add(file.SafeDeleteAsync());
                    }
                },
                    cancellationToken);

            await Task.WhenAll(deleteFiles);
            cancellationToken.ThrowIfCancellationRequested();
        }
        #endregion

        #region purge code
        /// <summary>
        /// Evicts entries in the manifest's reverse order until the running total drops strictly
        /// below MaxCacheBytes. With a limit of 100, a total of 130 and entries of 20 then 15, the
        /// total goes to 110 and then 95 and stops. The manifest is not flushed here; callers flush
        /// afterwards.
        /// </summary>
        private async Task PurgeCache(params CacheID[] dontPurgeCacheIDs)
        {
            try
            {
                ulong? nullableMaxValue = mCacheStorage.MaxCacheBytes;
                // A null limit means storage has no size cap, so nothing is evicted.
                if (nullableMaxValue != null)
                {
                    ulong maxCache = nullableMaxValue.Value;
                    ulong totalCacheSize = mCacheManifest.GetCacheSize();

                    if (totalCacheSize > maxCache)
                    {
                        List<Task> removeFileTasks = new List<Task>();
                        foreach (CacheEntry cachedFile in mCacheManifest.Reverse())
                        {
                            if (dontPurgeCacheIDs == null || !dontPurgeCacheIDs.Contains(cachedFile.cacheID))
                            {
                                mCacheManifest.Remove(cachedFile.cacheID);
                                Task removeTask = DeleteFile(cachedFile.fileSystemPath);
                                removeFileTasks.Add(removeTask);

                                totalCacheSize -= cachedFile.fileLength;
                                // A total equal to the limit keeps evicting, because the loop
                                // stops only below it.
                                if (totalCacheSize < maxCache) { break; }
                            }
                        }

                        await Task.WhenAll(removeFileTasks);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private static async Task DeleteFile(string fileSystemPath)
        {
            // SafeGetFileAsync yields null for a file that is already gone, and that case is
            // skipped.
            StorageFile file = await StorageFileUtils.SafeGetFileAsync(fileSystemPath);
            if (file != null)
            {
                await file.SafeDeleteAsync();
            }
        }

        public async Task DeleteAndDisposeAsync()
        {
            // The locals keep the storage and manifest for cleanup after the fields are cleared.
            // Afterwards, any method on this instance that reads those fields fails on null.
            ICacheStorage cacheStorage = mCacheStorage;
            CacheManifest cacheManifest = mCacheManifest;

            mCacheStorage = null;
            mCacheManifest = null;
            mWelroFenSession = null;

            if (cacheStorage != null)
            {
                await cacheStorage.DeleteFilesAsync();
            }
            if (cacheManifest != null)
            {
                cacheManifest.Clear();
            }
        }
        #endregion
    }
}
