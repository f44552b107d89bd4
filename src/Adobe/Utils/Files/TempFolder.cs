namespace Adobe.Utils.Files
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Adobe.Utils.Async;
    using Windows.Storage;

    /// <summary>
    /// Service for moving files from storage to a location for periodic processing.
    /// </summary>
    internal sealed class TempFolder
    {
        /// <summary>
        /// Both fields are nulled by DeleteAndDisposeAsync, and Validate treats either being null
        /// as a disposed instance.
        /// </summary>
        private StorageFolder mFolder;
        private Dictionary<string, MultiCancellationTokenSource> mTasks =
            new Dictionary<string, MultiCancellationTokenSource>();

        public TempFolder(StorageFolder folder)
        {
            if (folder == null)
            {
                throw new ArgumentNullException("OutBox");
            }

            this.mFolder = folder;
        }

        // Convenience method for no response (so return is just the completion task)
        public Task ProcessFile(StorageFile file, Func<StorageFile, CancellationToken, Task> proc, CancellationToken cancellationToken)
        {
            // The generated ID never repeats, so a call without a fileID never cancels another
            // job.
            return ProcessFile(NextID, file, proc, cancellationToken);
        }

        public Task<T> ProcessFile<T>(StorageFile file, Func<StorageFile, CancellationToken, Task<T>> proc, CancellationToken cancellationToken)
        {
            return ProcessFile<T>(NextID, file, proc, cancellationToken);
        }

        public Task ProcessFile(string fileID, StorageFile file, Func<StorageFile, CancellationToken, Task> proc, CancellationToken cancellationToken)
        {
            // Wraps the plain task as one returning true so both overloads share the generic
            // cancel, copy and cleanup path.
            return ProcessFile<bool>(fileID, file, async (f, t) =>
            {
                await proc(f, t);
                return true;
            }, cancellationToken);
        }

        public async Task<T> ProcessFile<T>(string fileID, StorageFile file, Func<StorageFile, CancellationToken, Task<T>> proc, CancellationToken cancellationToken)
        {
            // NOTE: This is a bit too conservative.  We're "blocking" on copy, but
            // don't need to.
            this.Validate();

            // Cancel anything process with the same id
            if (this.mTasks.ContainsKey(fileID))
            {
                // The prior source is removed before Cancel so its own finally block, finding its
                // value gone, leaves the new entry alone and does not dispose twice.
                var priorCts = this.mTasks[fileID];
                this.mTasks.Remove(fileID);
                priorCts.Cancel();
            }

            // The entry is registered before the copy so a later call with the same id can
            // cancel this one while it is still copying.
            var cts = new MultiCancellationTokenSource(cancellationToken);
            this.mTasks[fileID] = cts;

            StorageFile outboxFile = null;
            try
            {
                T result;
                try
                {
                    // Create outbox file; if copying throws, the finally below leaves no entry
                    // behind.
                    outboxFile = await MakeOutboxCopy(file);
                    // and process/wait.  Note that the task may mutate these.
                    cancellationToken.ThrowIfCancellationRequested();
                    result = await proc(outboxFile, cts.Token);
                }
                finally
                {
                    // The check is by value, not key: if a newer job replaced this entry, or the
                    // instance was disposed and mTasks is null, the entry and its source are left
                    // alone.
                    if (this.mTasks != null && this.mTasks.ContainsValue(cts))
                    {
                        this.mTasks.Remove(fileID);
                        cts.Dispose();
                    }
                }

                return result;
            }
            finally
            {
                // The delete is not awaited, so the result returns before the scratch copy is
                // gone.
                if (outboxFile != null)
                    outboxFile.SafeDeleteAsync();
            }
        }

        private static uint sCounter;

        private static string NextID
        {
            // Not thread safe; callers pass Validate, which requires the UI thread, so increments
            // are serialized there.
            get { uint i = ++sCounter;  return i.ToString();  }
        }

        private Task<StorageFile> MakeOutboxCopy(StorageFile file)
        {
            // A GUID name avoids collisions between copies of the same file; the original
            // extension is kept, e.g. "a.pdf" becomes "<guid>.pdf".
            var guid = Guid.NewGuid().ToString("N");
            var ext = System.IO.Path.GetExtension(file.Name);
            guid = System.IO.Path.ChangeExtension(guid, ext);
            return file.CopyAsync(mFolder, guid).AsTask();
        }

        private void Validate()
        {
            UIThread.RequireUIThread("OutBox");
            if (this.mFolder == null || this.mTasks == null)
            {
                throw new InvalidOperationException("OutBox: using disposed instance");
            }
        }

        public async Task DeleteAndDisposeAsync()
        {
            try
            {
                var folder = this.mFolder;
                var tasks = this.mTasks;
                // Fields are cleared first so any later call fails in Validate instead of touching
                // a folder being deleted.
                this.mFolder = null;
                this.mTasks = null;
                if (tasks != null)
                {
                    foreach (var d in tasks.Values)
                    {
                        // Cancelled sources are not disposed here; the running jobs' finally
                        // blocks see mTasks null and skip disposal too.
                        d.Cancel();
                    }
                    tasks.Clear();
                }

                if (folder != null)
                {
                    // This is a bit tacky and doesn't report failures.  Should really
                    // log it and perhaps program defensively they can't occur.
                    await folder.SafeDeleteAsync();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
