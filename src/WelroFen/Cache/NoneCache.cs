using Adobe.Utils.Files;
using Files;
using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.Storage;

namespace WelroFen.Cache
{
	/// <summary>
	/// An <see cref="ICacheStorage"/> that keeps its files in the temporary
	/// application folder without any size limit.
	/// </summary>
	internal sealed class NoneCache : ICacheStorage
	{
		#region Fields
		private const string kCacheFolder = "Cache";
		private const string kOneDriveCacheFolder = "OneDriveCache";

		private static readonly NoneCache sInstance = new NoneCache(kCacheFolder);
		private static readonly NoneCache sOneDriveInstance = new NoneCache(kOneDriveCacheFolder);

		private readonly string mCacheFolder;
		#endregion

		private NoneCache(string cacheFolder)
		{
			mCacheFolder = cacheFolder;
		}

		#region Properties
		private StorageFolder CacheParentFolder => ApplicationData.Current.TemporaryFolder;

        /// <summary>
        /// Returning null tells callers there is no cap on the cache size, so nothing is ever
        /// evicted for being too large.
        /// </summary>
        ulong? ICacheStorage.MaxCacheBytes => null;

		/// <summary>
		/// The instance for the cloud's cache, in the temporary folder's Cache folder.
		/// </summary>
		public static NoneCache Instance => sInstance;

		/// <summary>
		/// The OneDrive cache keeps its own folder: each cache deletes the files it does not
		/// track, so the two must not share one.
		/// </summary>
		public static NoneCache OneDriveInstance => sOneDriveInstance;
		#endregion

		#region ICacheStorage
		async Task<StorageFile> ICacheStorage.GetFileAsync(string[] path, string fileName, bool bCreate, CancellationToken token)
		{
			// Only a create request makes the Cache folder; a plain lookup gets null when nothing
			// has been cached yet.
			StorageFolder cacheFolder = await GetTempCacheFolderAsync(bCreate);

			token.ThrowIfCancellationRequested();

			// No folder means nothing was cached, so there is no file to return.
			if (cacheFolder == null)
			    return null;

			StorageFile outputFile = await cacheFolder.GetFileFromPathAsync(path, fileName, bCreate);

			token.ThrowIfCancellationRequested();

			return outputFile;
		}

		async Task ICacheStorage.DeleteFileAsync(string[] path, string fileName)
		{
			StorageFolder cacheFolder = await GetTempCacheFolderAsync(false);

			if (cacheFolder == null)
				return;

			StorageFolder pathFolder = await cacheFolder.GetFolderFromPathAsync(path, false);

			if (pathFolder == null)
				return;

			// The folder check above does not cover a missing file; this lookup is not guarded for
			// that case.
			StorageFile file = await pathFolder.GetFileAsync(fileName);
			await file.DeleteAsync(StorageDeleteOption.PermanentDelete);
		}

		async Task ICacheStorage.DeleteFilesAsync()
		{
			StorageFolder cacheFolder = await GetTempCacheFolderAsync(false);

			if (cacheFolder == null)
				return;

			// Removes the whole Cache folder; the next write recreates it through
			// GetTempCacheFolderAsync.
			await cacheFolder.SafeDeleteAsync();
		}

		async Task ICacheStorage.EnumerateFiles(Action<StorageFile> callback, CancellationToken cancellationToken)
		{
			StorageFolder tempCacheFolder = await GetTempCacheFolderAsync(false);

			if ( null != tempCacheFolder )
			{
				// The recursive walk also yields folders; only files reach the callback.
				await tempCacheFolder.EnumerateRecursiveAsync((item) => {
					StorageFile file = item as StorageFile;
					if (null != file)
						callback(file);
				}, cancellationToken);
			}
		}
		#endregion

		#region Internal methods
		/// <summary>
		/// Returns the <see cref="StorageFolder"/> inside of which the temp cache
		/// should be kept. Returns null if <paramref name="bCreate"/> is false
		/// and we've never saved something to the cache in the past; in that
		/// case, assume that the cache is empty.
		/// </summary>
		private async Task<StorageFolder> GetTempCacheFolderAsync(bool bCreate)
		{
			// OpenIfExists keeps files already cached instead of failing when the folder exists.
			return
				bCreate ?
					await CacheParentFolder.CreateFolderAsync(mCacheFolder, CreationCollisionOption.OpenIfExists) :
					await CacheParentFolder.SafeGetFolderAsync(mCacheFolder);
		}
		#endregion
	}
}
