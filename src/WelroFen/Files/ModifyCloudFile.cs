using System;
using System.Threading.Tasks;
using Adobe.Files.Background;
using Files;
using System.Threading;

namespace WelroFen.Files
{
    internal sealed class ModifyCloudFile : IBackgroundFileOp, IDisposable
    {
        private readonly WelroFenFile mFile;
        private readonly IFolder mDestFolder;
        private string mETag;

        private Tuple<Func<string, CancellationToken, Task<string>>,
            TaskCompletionSource<bool>> mUpload;
            // Item1: upload task. The argument is the Etag to upload. The task's
            //        return value is the ETag of the uploaded file.
            // Item2: the task for adding the upload. Its result is true for a
            //        successful upload, otherwise an exception.

        private bool mIsExecuting;

        public ModifyCloudFile(WelroFenFile file, IFolder destFolder,
            string originalETag)
        {
            mFile = file;
            mDestFolder = destFolder;
            mETag = originalETag;
        }

        /// <summary>
        /// Queues a cloud upload. The returned task completes when the upload
        /// has completed or been canceled.
        /// 
        /// The <paramref name="uploadProc"/> should return the Etag of the
        /// uploaded file or throw on error. The string argument of the task is
        /// the Etag which should be used for the upload (there may be more than
        /// one modification pending, in which case there could be valid working
        /// copy changes in the local file).
        /// </summary>
        public Task AddUpload(Func<string, CancellationToken, Task<string>> uploadProc)
        {
            TaskCompletionSource<bool> canceledUploadTask = null;

            if (mUpload != null)
            {
                // there's already an upload pending (which has not started yet)
                // cancel that one and do this one instead
                canceledUploadTask = mUpload.Item2;
                mUpload = null;
            }

            TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();
            mUpload = new Tuple<Func<string, CancellationToken, Task<string>>,
                TaskCompletionSource<bool>>(uploadProc, tcs);

            // The replaced task is canceled only after mUpload holds the new upload, so any
            // continuation that runs inline already sees the new one.
            if (canceledUploadTask != null)
                canceledUploadTask.TrySetCanceled();

            return tcs.Task;
        }

        IFolder IBackgroundFileOp.DestFolder { get { return mDestFolder; } }
        string IBackgroundFileOp.ExpectedFileName { get { return mFile.FileName; } }
        IFile IBackgroundFileOp.File { get { return mFile; } }

        async Task IBackgroundFileOp.ExecuteAsync(CancellationToken cancellationToken)
        {
            // Runs may not overlap, because two loops would share mUpload and mETag.
            if (mIsExecuting)
                throw new InvalidOperationException("ModifyCloudFile.ExecuteAsync()");
            mIsExecuting = true;
            try
            {
                await _ExecuteAsync(cancellationToken);
            }
            finally
            {
                mIsExecuting = false;
            }
        }

        private async Task _ExecuteAsync(CancellationToken cancellationToken)
        {
            // The loop reads mUpload again after each await, so uploads added while one is running
            // are picked up in this same run.
            while (mUpload != null)
            {
                {
                    var upload = mUpload;
                    // Clearing the slot before awaiting lets AddUpload queue a new upload without
                    // canceling the one in progress.
                    mUpload = null;

                    var uploadProc = upload.Item1;
                    var uploadTask = upload.Item2;

                    try
                    {
                        // Each upload gets the ETag left by the last successful one, so a failed
                        // upload leaves mETag unchanged for its retry.
                        string uploadedETag = await uploadProc(mETag, cancellationToken);
                        mETag = uploadedETag;

                        uploadTask.TrySetResult(true);
                    }
                    catch (OperationCanceledException)
                    {
                        // On cancellation the upload is not put back; its task is canceled and the
                        // exception goes to the caller.
                        uploadTask.TrySetCanceled();
                        throw;
                    }
                    catch (Exception e)
                    {
                        // A failure with no newer change waiting puts the same upload back and
                        // rethrows, leaving its task pending so a later ExecuteAsync retries it.
                        // If a newer change has arrived, this one fails instead and the loop goes
                        // on to the newer upload.
                        if (mUpload == null)
                        {
                            mUpload = upload;
                            throw;
                        }
                        else
                            uploadTask.TrySetException(e);
                    }
                }
            }
        }

        void IDisposable.Dispose()
        {
            if (mUpload != null)
            {
                // Any upload still waiting is canceled so that callers awaiting AddUpload are not
                // left hanging.
                var task = mUpload.Item2;
                mUpload = null;
                task.TrySetCanceled();
            }
        }
    }
}
