using System;
using System.Threading;
using System.Threading.Tasks;
using Adobe.Utils.Files;
using Files.Storage;
using Windows.ApplicationModel;
using Windows.Storage;

namespace Files.SDCard
{
    /// <summary>
    /// This class encapsulates all of the state which can change whenever the SD Card changes
    /// </summary>
    internal sealed class SDCardState
    {
        /// <summary>
        /// This factory method asynchronously constructs an instance of the object
        /// </summary>
        /// <param name="parent">
        /// The owning SD Card storage object
        /// </param>
        /// <returns>
        /// The new instance, or null if there is no SDCard currently inserted
        /// </returns>
        public static async Task<SDCardState> Create(SDCardStorage parent)
        {
            // The state object is only created while a card is present, so a non-null instance
            // implies a card was present at creation time.
            var sdCardID = await GetSDCardIDAsync();
            return sdCardID == null ? null : new SDCardState(parent, sdCardID);
        }

        /// <summary>
        /// Private constructor
        /// </summary>
        /// <param name="parent">
        /// The owning SD Card storage object
        /// </param>
        /// <param name="sdCardID">
        /// The unique ID for this particular SD Card
        /// </param>
        private SDCardState(SDCardStorage parent, string sdCardID)
        {
            mParent = parent;
            mSDCardID = sdCardID;
        }

        /// <summary>
        /// This method checks to see if this state object can still be used (ie, same SD card inserted)
        /// </summary>
        /// <returns>
        /// true if the state object is still valid; false otherwise
        /// </returns>
        public async Task<bool> IsValidAsync()
        {
            var sdCardID = await GetSDCardIDAsync();
            // Validity depends only on presence: the ID is a fixed string whenever a card is
            // present, so any inserted card matches and only removal makes this false.
            return mSDCardID == sdCardID;
        }

        /// <summary>
        /// This method asynchronously checks to see if there is an SD Card inserted, and if so,
        /// returns its unique ID.
        /// </summary>
        /// <returns>
        /// The SD Card ID if there is an SD Card, or null otherwise
        /// </returns>
        private static async Task<string> GetSDCardIDAsync()
        {
            // Every present card yields the same constant ID, so callers cannot tell one card from
            // another by this value; null means no card.
            return await SDCardUtil.IsPresentAsync() ? "3592BA15-0348-4B1D-A488-3628BC5BD6DF" : null;
        }

        /// <summary>
        /// This method returns (and optionally creates if it is missing) the app's local
        /// cache folder on the SD Card
        /// </summary>
        /// <param name="bCreate">
        /// Indicates whether the folder should be created if it is missing
        /// </param>
        /// <returns>
        /// The folder (or null if the folder doesn't exist and wasn't able to be created)
        /// </returns>
        public async Task<StorageFolder> GetCacheFolderAsync(bool bCreate)
        {
            var partition = await GetPartitionedStorageAsync(bCreate);
            // Passing bCreate to both steps means a false value never creates either the app
            // folder or the cache folder.
            return partition == null ? null : await partition.GetCacheFolderAsync(bCreate);
        }

        /// <summary>
        /// This method "forgets" the cache folder that may be held by this state object
        /// </summary>
        public void ForgetCacheFolder()
        {
            // Nothing to forget if the partition was never built.
            if (mPartition != null)
                mPartition.ForgetCacheFolder();
        }

        /// <summary>
        /// This method returns the partitioned storage object for the SD Card,
        /// optionally creating it if it doesn't yet exist
        /// </summary>
        /// <param name="bCreate">
        /// Indicates whether the partitioned storage should be created if it doesn't exist yet
        /// </param>
        /// <returns>
        /// The partitioned storage object (or null if there isn't any SD Card currently, or the
        /// actual storage doesn't exist and wasn't able to be created)
        /// </returns>
        private async Task<FolderPartition> GetPartitionedStorageAsync(bool bCreate)
        {
            // A null partition is not cached, so a later call retries, for example with bCreate
            // true after an earlier false call found no folder.
            if (mPartition == null)
            {
                var physicalRoot = await GetPhysicalRootAsync();
                var appFolder = physicalRoot == null
                    ? null
                    : await physicalRoot.GetFolderFromPathAsync(new[] { AppFolderName }, bCreate);
                // The partition is built once per state object and reused, so its cached folders
                // live until ForgetCacheFolder or a new state object.
                mPartition = appFolder == null ? null : new FolderPartition(appFolder);
            }
            return mPartition;
        }

        /// <summary>
        /// This property returns the folder name to use for the application within the SD Card's
        /// storage
        /// </summary>
        private static string AppFolderName
        {
            get
            {
                var id = Package.Current.Id;
                // Combines a fixed prefix with the package name so the folder on the card is
                // specific to this app.
                return "JalvoZa" + "-" + id.Name;
            }
        }

        /// <summary>
        /// This method returns (and vends once) the root folder for the SD Card
        /// </summary>
        /// <returns>
        /// Root folder for the SD card
        /// </returns>
        private async Task<StorageFolder> GetPhysicalRootAsync()
        {
            // The physical root is fetched once and then reused; a null result is not stored, so
            // each call retries until a card root is found.
            return mPhysicalRoot ??
                   (mPhysicalRoot = await SDCardUtil.GetPhysicalRootAsync());
        }

        /// <summary>
        /// This method is used to retrieve the root folder for the SD Card on Windows Phone 8.1.
        /// </summary>
        /// <param name="token">
        /// Cancellation token
        /// </param>
        /// <returns>
        /// The folder if there is an SD card and everything is able to succeed,
        /// otherwise null.
        /// </returns>
        public async Task<IFolder> GetRootFolderAsync(CancellationToken token)
        {
            // A null root folder is never stored, so a failed lookup is retried on the next call
            // rather than remembered.
            if (mRootFolder == null)
            {
                StorageFolder userFilesFolder;
                try
                {
                    // Any failure, such as a missing Documents folder, is treated as "no root"
                    // instead of propagating.
                    userFilesFolder = await GetUserFilesFolderAsync();
                }
                catch (Exception)
                {
                    userFilesFolder = null;
                }
                //  Make sure we haven't been cancelled before proceeding further
                token.ThrowIfCancellationRequested();
                mRootFolder = userFilesFolder == null
                    ? null
                    : StorageFolderImpl.CreateRootFolder(userFilesFolder, mParent);
            }
            return mRootFolder;
        }

        /// <summary>
        /// This method is used to retrieve the Documents folder for the SD Card.
        /// on Windows Phone 8.1.
        /// </summary>
        /// <param name="bCreate">
        /// Not used; the 'Documents' folder is never created
        /// </param>
        /// <returns>
        /// The folder if there is an SD card; null otherwise.
        /// </returns>
        private async Task<StorageFolder> GetUserFilesFolderAsync(bool bCreate = true)
        {
            var phyiscalRoot = await GetPhysicalRootAsync();
            // GetFolderAsync only opens an existing folder; the bCreate argument is ignored here,
            // so a card with no Documents folder yields an exception, which the caller turns into
            // null.
            return phyiscalRoot == null ? null : await phyiscalRoot.GetFolderAsync("Documents");
        }

        /// <summary>
        /// This member variable holds the parent SD Card storage object that owns this one
        /// </summary>
        private readonly SDCardStorage mParent;

        /// <summary>
        /// This member variable holds the unique ID for this particular SD Card
        /// </summary>
        private readonly string mSDCardID;

        /// <summary>
        /// This property holds the physical root folder that contains all of the folders
        /// tracked by this object
        /// </summary>
        private StorageFolder mPhysicalRoot;

        /// <summary>
        /// This member holds a reference to the partitioned storage object
        /// for the SD Card
        /// </summary>
        private FolderPartition mPartition;

        /// <summary>
        /// This member holds a reference to the root folder wrapper
        /// for the SD Card
        /// </summary>
        private StorageFolderImpl mRootFolder;
    }
}
