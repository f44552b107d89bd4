/*
 * Sends a cached file's local edits, or a brand-new file, to the cloud, always passing the file
 * through a temp folder that this instance owns. The background path reads the cached local file
 * and its eTag, then attaches the upload to a ModifyCloudFile op in the shared background queue,
 * reusing any op already queued for the same item. It then refreshes the cache from the local
 * file's properties. The foreground path uploads straight through the session, then reads server
 * metadata to refresh the cache. DeleteAndDisposeAsync clears every dependency, so any later call
 * that reaches Validate throws InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using WelroFen.Session;
using Adobe.Utils.Files;
using Adobe.Utils.Async;
using System.Runtime.CompilerServices;

using WelroFen.Cache;
using WelroFen.API;
using Adobe.Files.Background;
using System.Collections;
using Windows.Storage;
using WelroFen.Serialize;
using Windows.Storage.FileProperties;
using AssetID = WelroFen.Cache.AssetID;
using Files;


namespace WelroFen.Files
{
    internal class OutBox
    {
        WelroFenSession mSession;
        FileCache mFileCache;
        BackgroundFileOpList mBackgroundFileOpList;
        WelroFenFolder mRootFolder;
        TempFolder mTempFolder;

        public OutBox( WelroFenSession session,
                       FileCache fileCache,
                       BackgroundFileOpList backgroundFileOpList,
                       WelroFenFolder rootFolder,
                       StorageFolder folder )
        {
            // All five arguments are required. The storage folder is not kept directly but wrapped
            // in a TempFolder that this instance deletes on disposal.
            if( session == null || fileCache == null || backgroundFileOpList == null || rootFolder == null || folder == null )
            {
                throw new ArgumentNullException( "OutBox" );
            }            
            mSession = session;
            mFileCache = fileCache;
            mBackgroundFileOpList = backgroundFileOpList;
            mRootFolder = rootFolder;
            mTempFolder = new TempFolder( folder );
        }


        #region BackgroundUploadFileModificationAsync
        /// <summary>
        /// Returns null if the local file's basic properties cannot be read. Otherwise it records
        /// the pre-upload eTag and the local size in the cache and returns that size with the local
        /// modified time.
        /// </summary>
        public async Task<Tuple<ulong?, DateTime?>> BackgroundUploadFileModification( WelroFenFile file, CancellationToken callerToken )
        {
            CacheID cacheID = file.CacheID; 
            AssetID assetID = file.AssetId;
            
            Tuple<StorageFile, string> uploadData = await this._GetUploadFileModificationData( cacheID, callerToken );
            StorageFile f = uploadData.Item1;
            string originalETag = uploadData.Item2;
            
            mTempFolder.ProcessFile(
                f, ( outboxFile, outboxToken ) => this.Upload( file, outboxFile, outboxToken, originalETag ),
                callerToken );
            
            
            BasicProperties bp = await f.SafeGetBasicPropertiesAsync();
            callerToken.ThrowIfCancellationRequested();
            if(bp == null)
            {
                return null;
            }
            ulong size = bp.Size;
            DateTime modified = bp.DateModified.DateTime;
            await mFileCache.RefreshProperties( cacheID, originalETag, size );
            callerToken.ThrowIfCancellationRequested();
            return new Tuple<ulong?, DateTime?>( size, modified );
        }
        #endregion


        #region Upload
        /// <summary>
        /// This function may get canceled if a subsequent upload of the same file is queued,
        /// in that event the function will throw OperationCanceledException which the caller 
        /// (i.e. the platform async job, or the background file op queue) will catch and 
        /// decide whether to queue a retry or discard this event         
        /// </summary>
        /// <param name="file"></param>
        /// <param name="outboxFile"></param>
        /// <param name="outboxToken"></param>
        /// <param name="originalETag"></param>
        /// <exception cref="OperationCanceledException" />
        /// <returns></returns>
        private async Task Upload( WelroFenFile file, StorageFile outboxFile, CancellationToken outboxToken, string originalETag )
        { 
            var cacheID = file.CacheID;
            var assetID = file.AssetId;
            
            // The background op calls this with its own eTag and token. The outbox token and the
            // op's token are combined so that the upload sees a cancel from either side.
            Func<string, CancellationToken, Task<string>> uploadOp = async ( eTag, fileOpToken ) =>
            {                               
                using( var multiToken = new MultiCancellationTokenSource( outboxToken, fileOpToken ) )
                {                    
                    string newETag = await this._DoUploadFileModification( cacheID, assetID, outboxFile, eTag, multiToken.Token );
                    return newETag;
                }
            };

            // An edit to a file that already has a ModifyCloudFile op queued joins that op instead
            // of queueing a second one for the same item.
            var foundOp = mBackgroundFileOpList.FindOne(r => r.BackgroundFileOp is ModifyCloudFile && r.File.SameItem( file ));
            Task uploadTask;
            if( foundOp == null )
            {
                // The parent folder is resolved only when a new op is built. A reused op already
                // holds its folder.
                var folder = await mRootFolder.AssureFolder( file.FolderPath, outboxToken );
                ModifyCloudFile modifyFileOp = new ModifyCloudFile( file, folder, originalETag );

                uploadTask = modifyFileOp.AddUpload( uploadOp );
                // The task from AddUpload is awaited below. Queue returns the list entry that is
                // later used to cancel the op.
                foundOp = mBackgroundFileOpList.Queue( modifyFileOp );
            }
            else
            { 
                // An existing op that can be retried is restarted before the new upload is added,
                // so the new upload gets a chance to run.
                if( foundOp.CanRetry )
                {
                    foundOp.Retry();
                }
                uploadTask = ((ModifyCloudFile)foundOp.BackgroundFileOp).AddUpload(uploadOp);
            }
            try
            {
                await uploadTask;
            }
            catch(OperationCanceledException)
            {
                // A newer edit supersedes this upload on the same op; only the outbox cancelling
                // this copy cancels the op.
                if( outboxToken.IsCancellationRequested )
                {
                    foundOp.Cancel();
                }
                throw;
            }
            catch(Exception)
            {
                throw;
            }
        }
        #endregion


        #region ForegroundUploadFileModification
        public async Task<Tuple<ulong?, DateTime?>> ForegroundUploadFileModification( WelroFenFile file, CancellationToken cancellationToken )
        {
            var cacheID = file.CacheID;
            var assetID = file.AssetId;
            
            Tuple<StorageFile, string> uploadData = await this._GetUploadFileModificationData( cacheID, cancellationToken );
            StorageFile f = uploadData.Item1; 
            string oldETag = uploadData.Item2;
            
            // This overload is keyed by the asset's id. Its callback's result, the server's new
            // eTag, is passed through as newETag.
            string newETag = await mTempFolder.ProcessFile( assetID.Value, f, 
                ( file2, token ) => this._DoUploadFileModification( cacheID, assetID, file2, oldETag, token ), cancellationToken );
                 
            MetaDataSerialized metaData;
            try
            {
                // By this point the upload has already succeeded. A metadata failure other than
                // cancellation yields null rather than an error, while cancellation still
                // propagates.
                metaData = await mSession.GetAssetMetaDataAsync( assetID.Value, cancellationToken);
            }
            catch(OperationCanceledException)
            {
                throw;
            }
            catch(Exception)
            {
                return null;
            }

            ulong? size = metaData.Size;
            // The cache is refreshed only when the server reports a size. The tuple is returned
            // either way, possibly with a null size.
            if( size != null )
            {
                await mFileCache.RefreshProperties( cacheID, newETag, size.Value );
                cancellationToken.ThrowIfCancellationRequested();
            }
            DateTime? lastModified = metaData.Modified;

            return new Tuple<ulong?, DateTime?>(size, lastModified);
        }

        /// <param name="cacheID"></param>
        ///<returns>Item1 is the local file of the cached item.<br />
        ///Item2 is the cached e-tag of the file.</returns>
        private async Task<Tuple<StorageFile, string>> _GetUploadFileModificationData( CacheID cacheID, CancellationToken cancellationToken )
        {
            // Validation runs first, so a disposed instance fails before the cache is touched.
            this.Validate();
            StorageFile f = await mFileCache.GetLocalFileAsync( cacheID, cancellationToken );
            if(f == null) 
            {
                // Both upload paths need an existing local copy. Without one they stop here before
                // anything is sent.
                throw new InvalidOperationException( "_InitUploadFileModification(): no file" );
            }
            string oldETag = mFileCache.GetETag( cacheID );
            return new Tuple<StorageFile, string>( f, oldETag );
        }


        private async Task<string> _DoUploadFileModification( CacheID cacheID, AssetID assetID, StorageFile outboxFile, string oldETag, CancellationToken cancellationToken )
        { 
            // The cached eTag is sent with the modification, and the server's reply becomes the
            // new eTag.
            string newETag = await mSession.ModifyFileAsync( assetID.Value, outboxFile, oldETag, cancellationToken );
            // The cache is updated before the cancellation check. If cancellation arrives after
            // the server accepted the change, the cache still holds the eTag the server issued.
            await mFileCache.RefreshETag( cacheID, newETag );            
            cancellationToken.ThrowIfCancellationRequested();
            return newETag;
        }
        #endregion


        #region UploadNewFile
        public async Task<RenameResponse> UploadNewFile( string parentId, string fileName, StorageFile file, Boolean errorIfExists, CancellationToken cancellationToken )
        { 
            this.Validate();
            // The key passed to the temp folder combines parent and name. For example, parent "p1"
            // and name "a.txt" give "p1/a.txt".
            string cacheID = string.Format( "{0}/{1}", parentId, fileName );

            RenameResponse resp = await mTempFolder.ProcessFile( cacheID, file, 
                ( f, t ) => mSession.WriteFileAsync( parentId, fileName, f, errorIfExists, t, null ),
                cancellationToken );

            return resp;
        }
        #endregion


        private void Validate()
        {
            // Every field is set in the constructor and cleared only by DeleteAndDisposeAsync. Any
            // null field therefore means the instance has been disposed.
            if( mSession == null || mFileCache == null || mBackgroundFileOpList == null || mRootFolder == null || mTempFolder == null )
            {
                throw new InvalidOperationException( "OutBox: using disposed instance" );
            }
        }


        public async Task DeleteAndDisposeAsync()
        {
            // Fields are cleared before the temp folder is awaited, so calls made during disposal
            // already fail Validate.
            mSession = null;
            mFileCache = null;
            mBackgroundFileOpList = null;
            mRootFolder = null;
            // A local copy keeps the temp folder reachable for deletion after the field is
            // cleared. A second disposal finds null and does nothing.
            TempFolder outBoxTempFolder = mTempFolder;
            mTempFolder = null;
            if( outBoxTempFolder != null ) {
                await outBoxTempFolder.DeleteAndDisposeAsync();            
            }
        }

    }
}
