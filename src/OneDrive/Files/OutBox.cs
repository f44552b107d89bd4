using Adobe.Utils.Files;
using OneDrive.Session;
using OneDrive.Types;
using Services.Utils;
using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.Storage;

namespace OneDrive.Files
{
    /// <summary>
    /// OneDrive stages files in a directory before uploading to OneDrive.
    /// </summary>
    internal class OutBox
    {
        public OutBox(IOneDriveSession session, StorageFolder outBoxRootFolder)
        {
            mSession = session;
            mTempFolder = new TempFolder(outBoxRootFolder);
        }
        
        /// <summary>
        /// Copy the local file to the outbox directory.
        /// </summary>
        /// <param name="folderID">Folder's live ID</param>
        /// <param name="file">File to be uploaded</param>
        /// <param name="fileName">Name of the uploaded file on the server</param>
        /// <param name="options">Overwrite options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Upload file response</returns>
        public async Task<API.UploadResponse> UploadFile(string folderID, StorageFile file, string fileName, OverwriteOptions options,
                                                    CancellationToken cancellationToken)
        {
            Validate();
            // The ID joins folder and target name, so two uploads of the same name to one folder
            // share an ID within the temp folder.
            var invocationID = String.Format("{0}/{1}", folderID, fileName);
            // The lambda captures folder, name and options so the temp folder only has to supply
            // the staged copy and the token.
            Func<StorageFile, CancellationToken, Task<API.UploadResponse>> uploadAPI =
                    (f, t) => mSession.UploadFile(folderID, f, fileName, options, t);
            return await mTempFolder.ProcessFile(invocationID, file, uploadAPI, cancellationToken);
        }

        /// <summary>
        /// Every public operation other than disposal must call this first; after
        /// DeleteAndDisposeAsync the instance cannot be reused.
        /// </summary>
        private void Validate()
        {
            if (mTempFolder == null)
            {
                throw new InvalidOperationException("OutBox: using disposed instance");
            }
        }
        /// <summary>
        /// Delete all temp files and this temp folder.
        /// </summary>
        /// <returns>Awaitable task</returns>
        public async Task DeleteAndDisposeAsync()
        {
            // Fields are cleared before the await, so any call made while deletion runs fails in
            // Validate instead of reaching a folder being deleted.
            var folder = mTempFolder;
            mSession = null;
            mTempFolder = null;
            // A second call finds the field already null and returns without doing anything.
            if (folder != null)
            {
                await folder.DeleteAndDisposeAsync();
            }
        }
        
        private IOneDriveSession mSession;
        private TempFolder mTempFolder;
    }
}
