using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Adobe.Files.Background;
using Adobe.Utils.Async;
using Files.Internal;
using WelroFen.Cache;
using WelroFen.Session;

namespace WelroFen.Files
{
    /// <summary>
    /// What one signed-in account works with: the session, the file system rooted at the
    /// account's root folder, the local file cache, the outbox for uploads and the list of
    /// background file operations. SignOut releases all of them.
    /// </summary>
    internal sealed class WelroFenState
    {
        private const string OutBoxRootName = "WelroFen";

        private WelroFenSession mSession;
        private WelroFenFileSystem mFileSource;
        private BackgroundFileOpList mConversions = new BackgroundFileOpList();
        private AsyncValue<FileCache> mCache;
        private AsyncValue<OutBox> mOutBox;
        // The caches at earlier locations, kept for the uploads still running against them.
        private readonly List<AsyncValue<FileCache>> mOldCaches = new List<AsyncValue<FileCache>>();

        public WelroFenState(WelroFenSession session)
        {
            mSession = session;
            mCache = new AsyncValue<FileCache>(CreateCacheAsync);
            mOutBox = new AsyncValue<OutBox>(CreateOutBoxAsync);
        }

        public WelroFenSession Session
        {
            get { return mSession; }
        }

        /// <summary>
        /// Null until SignedIn has read the account's root folder.
        /// </summary>
        public WelroFenFileSystem FileSource
        {
            get { return mFileSource; }
        }

        public BackgroundFileOpList Conversions
        {
            get { return mConversions; }
        }

        /// <summary>
        /// Reads the account's root folder and builds the file system on it.
        /// </summary>
        public async Task SignedIn(CancellationToken cancellationToken)
        {
            var rootID = await mSession.GetWelroFenRoot(cancellationToken);
            mFileSource = new WelroFenFileSystem(WelroFenFolder.CreateRoot(this, rootID));

            // A new cache location takes effect for the cache and the outbox built after it.
            CacheFolder.Instance.FolderChanged += OnCacheFolderChanged;
        }

        public Task<FileCache> GetCacheAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            var cache = mCache;
            if (cache == null)
                throw new InvalidOperationException("WelroFenState: signed out");

            return cache.GetValueAsync(cancellationToken);
        }

        public Task<OutBox> GetOutBoxAsync(CancellationToken cancellationToken)
        {
            var outBox = mOutBox;
            if (outBox == null)
                throw new InvalidOperationException("WelroFenState: signed out");

            return outBox.GetValueAsync(cancellationToken);
        }

        private async Task<FileCache> CreateCacheAsync(CancellationToken cancellationToken)
        {
            var cacheStorage = await CacheFolder.Instance.GetCacheStorage();
            return await FileCache.CreateAsync(cacheStorage, mSession, cancellationToken);
        }

        private async Task<OutBox> CreateOutBoxAsync(CancellationToken cancellationToken)
        {
            var cache = await GetCacheAsync(cancellationToken);
            var outBoxFolder = await InternalStorage.Instance.GetOutBoxFolderAsync(OutBoxRootName, true);
            cancellationToken.ThrowIfCancellationRequested();

            return new OutBox(mSession, cache, mConversions, mFileSource.RootFolder, outBoxFolder);
        }

        /// <summary>
        /// The files cached at the old location stay there until sign-out, so uploads still running
        /// against the old cache finish; the next request builds the cache and the outbox at the
        /// new location.
        /// </summary>
        private void OnCacheFolderChanged(object sender, CacheFolder.Location location)
        {
            if (mCache == null)
                return;

            mOldCaches.Add(mCache);
            mCache = new AsyncValue<FileCache>(CreateCacheAsync);
            mOutBox = new AsyncValue<OutBox>(CreateOutBoxAsync);
        }

        /// <summary>
        /// Cancels and drops the background operations, deletes the outbox and the cached files,
        /// and leaves the state unusable.
        /// </summary>
        public async Task SignOut()
        {
            CacheFolder.Instance.FolderChanged -= OnCacheFolderChanged;

            var conversions = mConversions;
            var fileSource = mFileSource;
            var cache = mCache;
            var outBox = mOutBox;

            // Nulled first so nothing uses this state while it is being released.
            mConversions = null;
            mFileSource = null;
            mCache = null;
            mOutBox = null;

            if (conversions != null)
                conversions.Clear();

            if (fileSource != null)
                fileSource.Dispose();

            if (outBox != null && outBox.HasValue)
                await outBox.Value.DeleteAndDisposeAsync();

            // The cache location is wiped even if no cache was opened in this session, so no
            // file of the account stays on the device.
            if (cache != null && cache.HasValue)
                await cache.Value.DeleteAndDisposeAsync();
            else
                await (await CacheFolder.Instance.GetCacheStorage()).DeleteFilesAsync();

            // So are the caches at the locations used before a change of location.
            foreach (var oldCache in mOldCaches)
            {
                if (oldCache.HasValue)
                    await oldCache.Value.DeleteAndDisposeAsync();
            }
            mOldCaches.Clear();
        }
    }
}
