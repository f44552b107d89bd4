using System.IO;
using System.Threading;
using System.Threading.Tasks;
using WelroFen.API;
using WelroFen.Serialize;

namespace WelroFen.Session
{
    /// <summary>
    /// A wrapper for WelroFen session operations that are performed on behalf of a user with an
    /// account on WelroFen.
    /// 
    /// This class deals with all the aspects of network access to WelroFen, but does not deal 
    /// in the persistence of any WelroFen-related objects on the device.
    /// 
    /// There are two types of methods on this class: one that are for internal client use, ex.:
    ///  - GetJumpTokenURI
    ///  - ...
    ///  
    /// The other kind are to provide file sychronization:
    ///  - GetWelroFenRoot
    ///  - GetFolderAssetsAsync
    ///  - Etc...
    /// </summary>
    internal sealed class WelroFenSession
    {
        /// <summary>
        /// Every call goes through this invoker, which supplies the base URIs, access token, client
        /// ID header and a cancellation token.
        /// </summary>
        private readonly NetworkCallInvoker<BaseURIs> mNetworkCallInvoker;

        public WelroFenSession(NetworkCallInvoker<BaseURIs> networkCallInvoker)
        {
            this.mNetworkCallInvoker = networkCallInvoker;
        }

        /// <summary>
        /// A session built without an invoker reports signed out instead of throwing.
        /// </summary>
        public bool IsUserSignedIn { get { return (this.mNetworkCallInvoker != null) && this.mNetworkCallInvoker.IsUserSignedIn; } }
        

        /// <summary>
        /// Retrieve the root folder of the user's WelroFen account.
        /// Throws WelroFen errors.
        /// </summary>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<string> GetWelroFenRoot(CancellationToken cancellationToken)
        {
            // The invoker passes its own cancellation token into the lambda; the service call uses
            // that one, not the caller's directly.
            var id = await mNetworkCallInvoker.Invoke(async (baseURIs, accessToken, apiClientIdHeader, ctoken) =>
            {
                return await WelroFenAPI.GetWelroFenRoot(baseURIs, accessToken, apiClientIdHeader, ctoken);
            }, cancellationToken);

            // A null or empty root ID is turned into an IOException so callers never receive an
            // unusable folder ID.
            if (string.IsNullOrEmpty(id)) { throw new IOException("Invalid 'id'."); }
            return id;
        }

        /// <summary>
        /// Returns the contents of the given folder
        /// Throws WelroFen errors.
        /// </summary>
        /// <param name="folderId"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public Task<FolderAsset> GetFolderAssetsAsync(string folderId, CancellationToken cancellationToken)
        {
            // The returned task is the invoker's task itself, so errors and cancellation surface
            // to the caller unchanged.
            return mNetworkCallInvoker.Invoke(async (baseURIs, accessToken, apiClientIdHeader, ctoken) =>
            {
                return await WelroFenAPI.GetFolderAssets(baseURIs, accessToken, apiClientIdHeader, folderId, ctoken);
            }, cancellationToken);
        }

        /// <summary>
        /// Returns new ETag.  (Get new meta data if needed.)
        /// </summary>
        /// <param name="assetId"></param>
        /// <param name="file"></param>
        /// <param name="eTag"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public Task<string> ModifyFileAsync(string assetId, Windows.Storage.StorageFile file, string eTag, CancellationToken cancellationToken)
        {
            // The eTag passed in is the version the caller last knew; the service returns the new
            // ETag after the change.
            return mNetworkCallInvoker.Invoke(async (baseURIs, accessToken, apiClientIdHeader, ctoken) =>
            {
                return await WelroFenAPI.ModifyFile(baseURIs, accessToken, apiClientIdHeader, assetId, file, eTag, ctoken);
            }, cancellationToken);
        }

        /// <summary>
        /// Returns rename response
        /// Throws WelroFen errors.
        /// Does not record event in WelroFen.
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="fileName"></param>
        /// <param name="file"></param>
        /// <param name="errorIfExists"></param>
        /// <param name="cancellationToken"></param>
        /// <param name="progress"></param>
        /// <returns></returns>
        public Task<RenameResponse> WriteFileAsync(string parentId, string fileName, Windows.Storage.StorageFile file, bool errorIfExists,
            CancellationToken cancellationToken, System.IProgress<Windows.Web.Http.HttpProgress> progress = null)
        {
            // With errorIfExists false, an existing file of the same name does not raise an error
            // here; the RenameResponse reports the outcome.
            return mNetworkCallInvoker.Invoke(async (baseURIs, accessToken, apiClientIdHeader, ctoken) =>
            {
                return await WelroFenAPI.WriteFile(baseURIs, accessToken, apiClientIdHeader, parentId, fileName,
                    file, errorIfExists, ctoken, progress);
            }, cancellationToken);
        }


        /// <summary>
        /// Returns the asset ID.
        /// The new asset is unmanaged.
        /// </summary>
        /// <param name="file">The file to upload.</param>
        /// <param name="parentId"></param>
        /// <param name="fileName"></param>
        /// <param name="cancellationToken"></param>
        /// <param name="progress"></param>
        /// <returns></returns>
        public Task<string> WriteUnmanagedFileAsync(Windows.Storage.StorageFile file, string parentId, string fileName,
            CancellationToken cancellationToken, System.IProgress<Windows.Web.Http.HttpProgress> progress = null)
        {
            // Progress is reported through the optional HttpProgress callback and may be null.
            return mNetworkCallInvoker.Invoke(async (baseURIs, accessToken, apiClientIdHeader, ctoken) =>
            {
                return await WelroFenAPI.WriteUnmanagedFile(baseURIs, accessToken, apiClientIdHeader, file, parentId, fileName, ctoken, progress);
            }, cancellationToken);
        }


        /// <summary>
        /// Get everything that is needed to request the file contents.
        /// </summary>
        /// <param name="assetId"></param>
        /// <param name="cancellationToken"></param>
        /// <param name="progress"></param>
        /// <returns></returns>
        public Task<WelroFenAPI.Download> GetDownloadAsync(string assetId, CancellationToken cancellationToken,
            System.IProgress<Windows.Web.Http.HttpProgress> progress = null)
        {
            // Only the information needed to fetch the contents is returned; the caller still
            // reads the bytes.
            return mNetworkCallInvoker.Invoke(async (baseURIs, accessToken, apiClientIdHeader, ctoken) =>
            {
                return await WelroFenAPI.GetDownload(baseURIs, accessToken, apiClientIdHeader, assetId, ctoken, progress);
            }, cancellationToken);
        }

        /// <summary>
        /// Returns the asset meta data.
        /// </summary>
        /// <param name="assetId"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public Task<MetaDataSerialized> GetAssetMetaDataAsync(string assetId, CancellationToken cancellationToken)
        {
            return mNetworkCallInvoker.Invoke(async (baseURIs, accessToken, apiClientIdHeader, ctoken) =>
            {
                return await WelroFenAPI.GetAssetMetaData(baseURIs, accessToken, apiClientIdHeader, assetId, ctoken);
            }, cancellationToken);
        }

        /// <summary>
        /// Determines whether the asset with the given ID has been modified since a previous
        /// time. It do so quite quickly and therefore places a low load on the system.
        /// </summary>
        /// <param name="assetId"></param>
        /// <param name="lastETag"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public Task<bool> HasAssetETagChangedAsync(string assetId, string lastETag, CancellationToken cancellationToken)
        {
            // Compares the stored lastETag with the service's current one so callers can skip a
            // full metadata fetch when nothing changed.
            return mNetworkCallInvoker.Invoke(async (baseURIs, accessToken, apiClientIdHeader, ctoken) =>
            {
                return await WelroFenAPI.HasAssetETagChanged(baseURIs, accessToken, apiClientIdHeader, assetId, lastETag, ctoken);
            }, cancellationToken);
        }

        /// <summary>
        /// Permanently deletes the asset
        /// </summary>
        /// <param name="assetId"></param>
        /// <param name="isFolder">If false, it is considered a managed file.</param>
        /// <returns></returns>
        public Task DeleteItemAsync(string assetId, bool isFolder)
        {
            // Deletion takes no cancellation token from the caller and passes none to the service
            // call, so once started it runs to completion.
            return this.mNetworkCallInvoker.Invoke(async (baseURIs, accessToken, apiClientIdHeader, ctoken) =>
            {
                // isFolder decides which delete request is made; false treats the asset as a
                // managed file.
                await WelroFenAPI.DeleteItem(baseURIs, accessToken, apiClientIdHeader, assetId, isFolder);
            }, CancellationToken.None);
        }

        /// <summary>
        /// Returns the ID of the new location if the autorename parameter is true.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="newFolderID"></param>
        /// <param name="autoRename"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public Task<RenameResponse> MoveItemAsync(string id, string newFolderID, bool autoRename, CancellationToken cancellationToken)
        {
            // With autoRename true, a name clash at the destination yields a new ID in the
            // RenameResponse instead of failing.
            return this.mNetworkCallInvoker.Invoke(async (baseURIs, accessToken, apiClientIdHeader, ctoken) =>
            {
                return await WelroFenAPI.MoveItem(baseURIs, accessToken, apiClientIdHeader, id, newFolderID, autoRename, ctoken);
            }, cancellationToken);
        }

        /// <summary>
        /// Returns the ID of the new name if the autorename parameter is true.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="newFileName"></param>
        /// <param name="autoRename"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public Task<RenameResponse> RenameItemAsync(string id, string newFileName, bool autoRename, CancellationToken cancellationToken)
        {
            // With autoRename true, a clashing name yields a new ID in the RenameResponse instead
            // of failing.
            return this.mNetworkCallInvoker.Invoke(async (baseURIs, accessToken, apiClientIdHeader, ctoken) =>
            {
                return await WelroFenAPI.RenameItem(baseURIs, accessToken, apiClientIdHeader, id, newFileName, autoRename, ctoken);
            }, cancellationToken);
        }

        /// <summary>
        /// Returns the parcels for each requested file ID, keyed by that ID; activeOnly limits the
        /// results to active parcels.
        /// </summary>
        public Task<System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Parcel>>>
            GetParcelsAsync(System.Collections.Generic.IEnumerable<string> fileIDs, bool activeOnly, CancellationToken cancellationToken)
        {
            return this.mNetworkCallInvoker.Invoke(async (baseURIs, accessToken, apiClientIdHeader, ctoken) =>
            {
                return await SendingServiceAPI.GetParcelsAsync(baseURIs, accessToken, apiClientIdHeader,
                    fileIDs, activeOnly, ctoken);
            }, cancellationToken);
        }

        /// <summary>
        /// Returns only the IDs of active parcels for the given files, with duplicates collapsed by
        /// the set.
        /// </summary>
        public Task<System.Collections.Generic.HashSet<string>> GetActiveParcelIDsAsync(System.Collections.Generic.IEnumerable<string> fileIDs, CancellationToken cancellationToken)
        {

            return this.mNetworkCallInvoker.Invoke(async (baseURIs, accessToken, apiClientIdHeader, ctoken) =>
            {
                return await SendingServiceAPI.GetActiveParcelIDsAsync(baseURIs, accessToken, apiClientIdHeader, fileIDs, ctoken);
            }, cancellationToken);
        }

        /// <summary>
        /// Returns a new parcel 
        /// </summary>
        /// <param name="files"></param>
        /// <param name="subject"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public Task<ParcelInvitation> NewPublicParcelRecordAsync(System.Collections.Generic.IEnumerable<ParcelFile> files, string subject, CancellationToken cancellationToken)
        {
            // Creates a public parcel from the given files and subject and returns the resulting
            // invitation.
            return this.mNetworkCallInvoker.Invoke(async (baseURIs, accessToken, apiClientIdHeader, ctoken) =>
            {
                return await SendingServiceAPI.NewPublicParcelRecordAsync(baseURIs, accessToken, apiClientIdHeader, files, subject, ctoken);
            }, cancellationToken);
        }

        /// <summary>
        /// Builds a URI that lets another client identified by targetClientId open targetUri using
        /// this user's sign-in.
        /// </summary>
        internal Task<System.Uri> GetJumpTokenURI(string targetClientId, System.Uri targetUri, System.Threading.CancellationToken cancellationToken)
        {
            return this.mNetworkCallInvoker.Invoke(async (baseURIs, accessToken, apiClientIdHeader, ctoken) =>
            {
                return await IMSAPI.GetJumpTokenURI(baseURIs, accessToken, apiClientIdHeader, targetClientId, targetUri, ctoken);
            }, cancellationToken);
        }
    }
}
