/*
 * Keeps the in-memory recent-files dictionary in step with the stored settings list. The
 * constructor starts an async load that reads the stored list off the UI thread. It keeps only
 * entries whose file source exists and whose file still resolves, notifies the owner after each
 * phase that changes something, and then writes the cleaned list back. Any failure during the load
 * wipes both storage and memory. RemoveOfflineFiles later repeats the source and file checks on
 * demand.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Adobe.Utils;
using Adobe.Utils.Serialization;

namespace JalvoZa.Recent.Impl
{
    sealed class RecentFilesListManager
    {
        private readonly IndexedDictionary<string, RecentFileData> mFiles;
        private readonly Action mSendChangeNotification;
        private readonly Task mInitTask;
        /// <summary>
        /// Flush does nothing until this is set, so an early Flush cannot overwrite the saved list
        /// with an empty dictionary.
        /// </summary>
        private bool mCanFlush = false;

        public RecentFilesListManager([NotNull] IndexedDictionary<string, RecentFileData> files, [NotNull] Action sendChangeNotification)
        {
            mFiles = files;
            mSendChangeNotification = sendChangeNotification;

            // The task is kept but not awaited, and _Initialize checks the UI thread before its
            // first await, so the constructor must run on the UI thread.
            mInitTask = Initialize(CancellationToken.None);
        }

        private async Task Initialize(CancellationToken cancellationToken)
        {
            //  Ignore unhandled exceptions.
            try
            {
                await _Initialize(cancellationToken);
            }
            catch (Exception)
            {
                // Storage is cleared as well as memory, so a stored list that fails to load is not
                // read again next time.
                RecentFilesStorage.Clear();
                mFiles.Clear();
                mSendChangeNotification();
            }
            finally
            {
                // This is set in finally so Flush still works after a failed or cancelled load.
                mCanFlush = true;
            }
        }

        private async Task _Initialize(CancellationToken cancellationToken)
        {
            UIThread.RequireUIThread();

            var list = await Init_ReadSerializedFileList(cancellationToken);
            // Flushing is allowed once the stored list has been read, before the slower file
            // checks finish.
            mCanFlush = true;
            var fileSources = await Files.FileSources.GetFileSources(cancellationToken);
            if (Init_BuildList(list, fileSources))
                mSendChangeNotification();

            if (await Init_DeserializeAsync(cancellationToken))
                mSendChangeNotification();

            // Writes back the filtered list so dropped entries also leave storage.
            Flush();
        }

        private async Task<IList<RecentFileDataSerialized>> Init_ReadSerializedFileList(CancellationToken cancellationToken)
        {
            var list = await Task.Run(() =>
            {
                UIThread.RequireNonUIThread();

                var startTime = DateTime.Now;
                return RecentFilesStorage.List;
            });
            // Cancellation is seen only after the background read has finished.
            cancellationToken.ThrowIfCancellationRequested();

            return list;
        }
        private bool Init_BuildList([CanBeNull] IList<RecentFileDataSerialized> list, [NotNull] IDictionary<string, Files.IUserFilesSource> fileSources)
        {
            UIThread.RequireUIThread();

            if (list == null)
                return false;

            var anyChange = false;
            foreach (var item in list)
            {
                var fileData = RecentFileData.Create(item);
                // Entries that fail to rebuild or whose source is absent are skipped, and for a
                // repeated token the first entry wins.
                if (fileData != null && fileSources.ContainsKey(fileData.File.FileSourceID))
                {
                    var token = fileData.Token;
                    if (!mFiles.ContainsKey(token))
                    {
                        mFiles[token] = fileData;
                        anyChange = true;
                    }
                }
            }

            return anyChange;
        }
        private async Task<bool> Init_DeserializeAsync(CancellationToken cancellationToken)
        {
            UIThread.RequireUIThread();

            // The values are snapshotted because entries are removed from mFiles between awaits
            // inside the loop.
            var previousFiles = mFiles.Values.ToArray();

            var anyChange = false;

            foreach (var fileData in previousFiles)
            {
                var file = await fileData.GetFileAsync(cancellationToken);
                if (file == null)
                {
                    mFiles.Remove(fileData.Token);
                    anyChange = true;
                }
            }
            return anyChange;
        }

        public async Task RemoveOfflineFiles(CancellationToken cancellationToken)
        {
            UIThread.RequireUIThread();
            cancellationToken.ThrowIfCancellationRequested();

            var fileSources = await Files.FileSources.GetFileSources(cancellationToken);

            var changed = false;
            // Count is re-read each pass, and i-- after RemoveAt makes the next pass visit the
            // item that shifted into slot i. For example, removing index 2 of 5 leaves 4 items and
            // index 2 is checked again.
            for (var i = 0; i < mFiles.Count; ++i)
            {
                var fileData = mFiles[i];

                var fileSourceId = fileData.File.FileSourceID;
                if (!fileSources.ContainsKey(fileSourceId))
                {
                    changed = true;
                    mFiles.RemoveAt(i--);
                    continue;
                }

                var fileSource = fileSources[fileSourceId];
                var file = await fileSource.FileFromPathAsync(fileData.File.Path, cancellationToken);
                if (file == null)
                {
                    changed = true;
                    mFiles.RemoveAt(i--);
                }
            }

            if (changed)
                mSendChangeNotification();
        }

        public void Flush()
        {
            UIThread.RequireUIThread();

            // Calls made before the stored list has been read return without saving.
            if (!mCanFlush)
                return;

            var startTime = DateTime.Now;
            try
            {
                var list = new List<RecentFileDataSerialized>();
                // The stored list keeps the index order of mFiles.
                foreach (var fileData in mFiles)
                {
					var item = new RecentFileDataSerialized(fileData);
                    list.Add(item);
                }
                RecentFilesStorage.List = list;
            }
            catch (Exception)
            {
                // A failed build or save clears the stored list, so the next load starts empty.
                RecentFilesStorage.Clear();
            }
        }
    }
}
