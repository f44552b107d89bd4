/*
 * Turns files the user picked, and tokens saved earlier, into IFile objects. FromStorageFile tries
 * internal storage first, then the SD card if one is present. Only when both return null does it
 * add the file to the app's MostRecentlyUsedList and wrap it with the returned token.
 * FileFromPathAsync does the reverse: it looks the token up in that list and wraps the file again.
 * One shared instance holds the list.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.AccessCache;

using Files.Internal;
using Files.SDCard;

namespace Files.External {
    /// <summary>
    /// External file is something user pointed us to.
    /// 
    /// It gets stored in a most recently used list.
    /// </summary>
    internal sealed class ExternalLocalFileSource : IUserFilesSource {

        /// <summary>
        /// Each ExternalFileImpl is tagged with this ID, and IsExternalFile compares against it.
        /// </summary>
        public const string ID = "ExternalLocalFileSource";

        private StorageItemMostRecentlyUsedList mRecentlyUsedList;

        private static readonly ExternalLocalFileSource sInstance = new ExternalLocalFileSource();

        public static ExternalLocalFileSource Instance {
            get { return sInstance; }
        }

        private ExternalLocalFileSource() {

            mRecentlyUsedList = StorageApplicationPermissions.MostRecentlyUsedList;
        }

        /// <summary>
        /// Used only for importing local files (where user chooses local storage via file open dialog).
        /// </summary>
        public async Task<IFile> FromStorageFile(StorageFile file, CancellationToken cancellationToken = default) {

            // Check local first, and only check SD card if local fails
            IFile retVal = await InternalStorage.Instance.FromStorageFileAsync(file, cancellationToken);

            if (retVal != null)
                return retVal;

            // IsPresentAsync takes no token, so cancellation is checked right after it.
            bool isSDCard = await SDCardStorage.Instance.IsPresentAsync();
            cancellationToken.ThrowIfCancellationRequested();

            retVal = isSDCard ? await SDCardStorage.Instance.FromStorageFileAsync(file, cancellationToken) : null;

            if (retVal != null)
                return retVal;

            // Add registers the file and returns the token that becomes the wrapper's Path. The
            // entry is added before the cancellation check that follows.
            retVal = await ExternalFileImpl.CreateAsync(mRecentlyUsedList.Add(file), file, ID);
            cancellationToken.ThrowIfCancellationRequested();
            return retVal;
        }

        public bool IsExternalFile(IFile file) {

            // Files found in internal or SD storage carry other source IDs, so they do not count
            // as external.
            return file.FileSourceID == ID;
        }

        #region IUserFilesSource implementation
        string IUserFilesSource.ID {
            get { return ID; }
        }

        async Task<IFile> IUserFilesSource.FileFromPathAsync(string recentFilesToken, CancellationToken cancellationToken) {
            // A token that cannot be found, a failure while wrapping, and cancellation all end in
            // the catch below, so the caller gets null instead of an exception.
            try {
                StorageFile file = await mRecentlyUsedList.GetFileAsync(recentFilesToken);
                cancellationToken.ThrowIfCancellationRequested();

                IFile retVal = await ExternalFileImpl.CreateAsync(recentFilesToken, file, ID);
                cancellationToken.ThrowIfCancellationRequested();
                return retVal;
            }
            catch (Exception) {
                return null;
            }
        }
        #endregion

    }
}
