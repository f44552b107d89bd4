/*
 * Wraps OneDrive REST calls for one session. Every operation hands a lambda to the
 * NetworkCallInvoker, which supplies the access token and a cancellation token to the LiveAPI
 * call. Downloads and uploads also pass a OneDriveProgressWrapper and send its completion report
 * after the call returns. GetRootIDAsync builds on GetRootAsync and rejects a root whose ID is
 * empty.
 */
using Adobe.Utils;
using Adobe.Utils.Net;
using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Streams;

using OneDrive.API;
using OneDrive.Session.REST.Impl;

namespace OneDrive.Session.REST
{
    public class OneDriveSession : IOneDriveSession
    {
        private NetworkCallInvoker mNetworkCallInvoker;

        public OneDriveSession(NetworkCallInvoker networkCallInvoker)
        {
            mNetworkCallInvoker = networkCallInvoker;
        }

        /// <summary>
        /// A session built with a null invoker reports signed out, while the other members call the
        /// invoker without checking it.
        /// </summary>
        public bool SignedIn => mNetworkCallInvoker == null ? false : mNetworkCallInvoker.IsSignedIn;

        public Task<UserData> GetUserInfoAsync(CancellationToken cancellationToken)
        {
            return mNetworkCallInvoker.Invoke<UserData>(async (accessToken, ctoken) =>
                await API.REST.LiveAPI.GetUserInfoAsync(accessToken, ctoken), cancellationToken);
        }

        public async Task<string> GetRootIDAsync(CancellationToken cancellationToken)
        {
            var rootItem = await GetRootAsync(cancellationToken);
            string rootID = rootItem.ID;
            if (string.IsNullOrEmpty(rootID))
            {
                throw new IOException("Invalid 'id'.");
            }
            return rootID;
        }

        public Task<FolderItem> GetRootAsync(CancellationToken cancellationToken)
        {
            return mNetworkCallInvoker.Invoke<FolderItem>(async (accessToken, ctoken) =>
                await API.REST.LiveAPI.GetRootAsync(accessToken, ctoken), cancellationToken);
        }

        public Task<FolderContents> GetFolderContentsAsync(string folderID, CancellationToken cancellationToken)
        {
            return mNetworkCallInvoker.Invoke<FolderContents>(async (accessToken, ctoken) =>
                await API.REST.LiveAPI.GetFolderContentsAsync(accessToken, folderID, ctoken), cancellationToken);
        }

        public Task<FolderItem> GetItemInfoAsync(string itemID, CancellationToken cancellationToken)
        {
            return mNetworkCallInvoker.Invoke<FolderItem>(async (accessToken, ctoken) =>
                await API.REST.LiveAPI.GetItemInfoAsync(accessToken, itemID, ctoken), cancellationToken);
        }

        public Task DeleteItemAsync(string itemID)
        {
            // Deletion takes no cancellation token from its caller, so the invoker receives
            // CancellationToken.None.
            return mNetworkCallInvoker.Invoke(async (accessToken, ctoken) =>
                await API.REST.LiveAPI.DeleteItemAsync(accessToken, itemID), CancellationToken.None);
        }

        public async Task<Windows.Storage.Streams.IInputStream> GetContentStream(
            string fileID, CancellationToken cancellationToken, IProgress<DownloadProgressValue> progress = null)
        {
            // A null progress is still wrapped and passed on by the wrapper with each report.
            var oneDriveProgress = new OneDriveProgressWrapper(progress);
            // LiveAPI receives the invoker's token ctoken, not cancellationToken directly.
            var ret = await mNetworkCallInvoker.Invoke<Windows.Storage.Streams.IInputStream>(async (accessToken, ctoken) =>
                await API.REST.LiveAPI.GetDownload(accessToken, fileID, ctoken, oneDriveProgress), cancellationToken);
            // This line is reached only when the download call returns without throwing, so a
            // failed or cancelled download never sends the final complete report.
            oneDriveProgress.Done();
            return ret;
        }

        public async Task<UploadResponse> UploadFile(string folderID, StorageFile file, string fileName,
            OneDrive.Types.OverwriteOptions options, CancellationToken cancellationToken, IProgress<DownloadProgressValue> progress = null)
        {
            var oneDriveProgress = new OneDriveProgressWrapper(progress);
            var ret = await mNetworkCallInvoker.Invoke<UploadResponse>(async (accessToken, ctoken) =>
                await API.REST.LiveAPI.Upload(accessToken, folderID, file, fileName, options, ctoken, oneDriveProgress), cancellationToken);
            // As with downloads, the final 100 percent report is posted only after the upload call
            // has returned.
            oneDriveProgress.Done();
            return ret;
        }

        public delegate Task<Exception> TimeOutHandlerDelegate(Exception ex);
    }
}
