/*
 * Resolves subfolders under one root storage folder. The "UserFiles" and "Cache" subfolders are
 * cached after their first non-null lookup, while any other path is looked up again on every call.
 * Both cached getters use the same private lookup helper, and ForgetCacheFolder resets only the
 * cache entry.
 */
using System;
using System.Threading.Tasks;
using Windows.Storage;

namespace Adobe.Utils.Files
{
    internal class FolderPartition
    {
        public FolderPartition(StorageFolder rootFolder)
        {
            // Rejecting null here lets every later member use the root without checking it.
            if (rootFolder == null)
            {
                throw new ArgumentNullException();
            }
            mRootFolder = rootFolder;
        }

        public StorageFolder RootFolder { get { return mRootFolder; } }

        public async Task<StorageFolder> GetUserFilesFolderAsync(bool bCreate = true)
        {
            if (!mIsUserFilesInitialized)
            {
                mUserFilesFolder = await GetFolderAsync(UserFilesFolderName, bCreate);

                // The flag is set only when the result is non-null, so a null lookup is not cached
                // and is retried on the next call.
                mIsUserFilesInitialized = (mUserFilesFolder != null);
            }

            return mUserFilesFolder;
        }

        public async Task<StorageFolder> GetCacheFolderAsync(bool bCreate = true)
        {
            if (!mIsCacheInitialized)
            {
                mCacheFolder = await GetFolderAsync(CacheFolderName, bCreate);

                mIsCacheInitialized = (mCacheFolder != null);
            }

            return mCacheFolder;
        }

        /// <summary>
        /// Clears both the flag and the folder, so the next GetCacheFolderAsync call repeats the
        /// lookup; the user files entry stays cached.
        /// </summary>
        public void ForgetCacheFolder()
        {
            mIsCacheInitialized = false;
            mCacheFolder = null;
        }

        public Task<StorageFolder> GetOtherFolderAsync(bool bCreate, params string[] folderPath)
        {
            // Nothing is cached here: each call passes the path segments straight to the root
            // lookup.
            return mRootFolder.GetFolderFromPathAsync(folderPath, bCreate);
        }

        // Private methods

        private async Task<StorageFolder> GetFolderAsync(string folderName, bool bCreate)
        {
            return await mRootFolder.GetFolderFromPathAsync(new string[] { folderName }, bCreate);
        }

        // ---------- Fields

        private readonly StorageFolder mRootFolder;

        private const string UserFilesFolderName = "UserFiles";
        private bool mIsUserFilesInitialized;
        private StorageFolder mUserFilesFolder;

        private const string CacheFolderName = "Cache";
        private bool mIsCacheInitialized;
        private StorageFolder mCacheFolder;
    }
}
