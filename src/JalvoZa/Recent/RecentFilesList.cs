/*
 * Keeps an ordered list of recently opened files, newest first and capped at 50 entries. Each
 * entry is keyed by a token that callers keep to refer to it later. Entries are found either by
 * token or by a file's path together with its source ID. Most public methods require the UI
 * thread; those that change the list call Flush on the shared RecentFilesListManager and then
 * raise ListChanged, and most of them catch every exception. The manager gets the same dictionary
 * and the change callback, so its offline-file removal works on this list directly.
 */
using Adobe.Utils;
using Windows.ApplicationModel;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using ARComponentDll;
using Files;

namespace JalvoZa.Recent
{
    public class RecentFilesList
    {
        /// <summary>
        /// Keyed by token and ordered by position; index 0 is always the entry most recently added
        /// or updated.
        /// </summary>
        readonly IndexedDictionary<string, Impl.RecentFileData> mFiles;
        readonly Impl.RecentFilesListManager mListHelper;
        const int kMaxItems = 50;

        /// <summary>
        /// Public delegate field, raised with this list after every change that goes through
        /// FlushAndNotify.
        /// </summary>
        public Action<RecentFilesList> ListChanged;

        public RecentFilesList()
        {
            mFiles = new IndexedDictionary<string, Impl.RecentFileData>();
            mListHelper = new Impl.RecentFilesListManager(mFiles, OnListChanged);
        }

        /// <summary>
        /// Returns a new list, so later changes to the recent list do not change its order or
        /// length; the entries in it are the same objects.
        /// </summary>
        public List<IRecentFileData> GetFiles()
        {
            UIThread.RequireUIThread();
            var files = new Impl.RecentFileData[mFiles.Count];
            mFiles.CopyTo(files, 0);
            return new List<IRecentFileData>(files);
        }

        public int Count
        {
            get { return mFiles.Count; }
        }

        public IRecentFileData this[int index]
        {
            get { return mFiles[index]; }
        }

        /// <summary>
        /// An existing entry for the same path and source moves to the top and keeps its token; a
        /// new file is inserted at index 0, and the oldest entries are dropped until 50 remain.
        /// Example: with 50 entries, a new file makes 51 and the last one is removed. Returns the
        /// token, or "" if anything throws.
        /// </summary>
        public string Add(IFile iFile)
        {
            UIThread.RequireUIThread();
            try
            {
                // if path is in already in list, move to top of list
                int index;
                // Path and FileSourceID must both match, so the same path from two sources gives
                // two entries.
                var file = FindByPath(iFile, out index);
                if (file != null)
                {
                    mFiles.Move(index, 0);
                }

                // otherwise, add new entry
                else
                {
                    file = new Impl.RecentFileData(iFile);
                    mFiles.Insert(0, file.Token, file);

                    // max file count exceeded? remove last index
                    while (mFiles.Count > kMaxItems)
                    {
                        mFiles.RemoveAt(mFiles.Count - 1);
                    }
                }

                FlushAndNotify();
                return file.Token;
            }
            catch (Exception)
            {
                return "";
            }
        }

        public string Find(IFile iFile)
        {
            int index;
            var result = FindByPath(iFile, out index);
            return result == null ? null : result.Token;
        }

        /// <summary>
        /// Moves the token's entry to the front with the new file and view, keeping the same token.
        /// An unknown or null token does nothing; on any exception, Remove is called with the
        /// token.
        /// </summary>
        public void Update(string recentFilesToken, IFile iFile, ViewDestination rememberedView)
        {
            UIThread.RequireUIThread();
            try
            {
                // remove old entry if any
                var file = recentFilesToken == null ? null : mFiles.Remove(recentFilesToken);
                if (file == null)
                {
                    return;
                }
                if (file.Token != recentFilesToken)
                {
                    throw new InvalidOperationException();
                }

                // remove duplicate entry if it exists
                int index;
                // The entry being updated is already out of mFiles, so this finds only a different
                // entry with the new path and source; removing it keeps each file listed once.
                if (FindByPath(iFile, out index) != null)
                {
                    mFiles.RemoveAt(index);
                }

                // copy to front!
                file.SetFile(iFile);
                file.RememberedView = rememberedView;
                mFiles.Insert(0, recentFilesToken, file);

                FlushAndNotify();
            }
            catch (Exception)
            {
                Remove(recentFilesToken);
            }
        }

        /// <summary>
        /// Asks the entry to load its file again. The result is discarded, and every exception,
        /// including cancellation, is swallowed.
        /// </summary>
        public async Task RefreshItem(string recentFilesToken, CancellationToken cancellationToken)
        {
            UIThread.RequireUIThread();
            try
            {
                var file = FindByToken(recentFilesToken);
                if (file != null)
                {
                    await file.GetFileAsync(cancellationToken);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns null for an unknown token or when lookup throws.
        /// </summary>
        public ViewDestination GetRememberedView(string recentFilesToken)
        {
            UIThread.RequireUIThread();
            try
            {
                var file = FindByToken(recentFilesToken);
                return file != null ? file.RememberedView : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Remove the indicated recent file entry.
        /// </summary>
        public void Remove(string recentFilesToken)
        {
            UIThread.RequireUIThread();
            try
            {
                if (mFiles.Remove(recentFilesToken) != null)
                {
                    FlushAndNotify();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clear the recent files list and the underlying saved storage for this list
        /// </summary>
        public void Clear()
        {
            UIThread.RequireUIThread();
            try
            {
                mFiles.Clear();
                FlushAndNotify();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Removes offline files from the list, via mListHelper.
        /// </summary>
        public async Task RefreshAsync(CancellationToken cancellationToken)
        {
            // remove OfflineFiles
            await mListHelper.RemoveOfflineFiles(cancellationToken);
        }

        Impl.RecentFileData FindByPath(IFile iFile, out int index)
        {
            var path = iFile.Path;
            var id = iFile.FileSourceID;
            return Find(file => file.File.Path == path && file.File.FileSourceID == id, out index);
        }

        Impl.RecentFileData FindByToken(string recentFilesToken)
        {
            Impl.RecentFileData file;
            return mFiles.TryGetValue(recentFilesToken, out file) ? file : null;
        }

        /// <summary>
        /// Linear scan that returns the first match; index is -1 and the result is null when
        /// nothing matches.
        /// </summary>
        Impl.RecentFileData Find(Func<Impl.RecentFileData, bool> proc, out int index)
        {
            for (int i = 0; i < mFiles.Count; i++)
            {
                var result = mFiles[i];
                if (proc(result))
                {
                    index = i;
                    return result;
                }
            }
            index = -1;
            return null;
        }

        /// <summary>
        /// Flush runs before ListChanged, so handlers react after the list has been handed to the
        /// manager.
        /// </summary>
        void FlushAndNotify()
        {
            mListHelper.Flush();
            OnListChanged();
        }

        void OnListChanged()
        {
            // Checked for null so that a list with no handlers can still change.
            if (ListChanged!= null) {ListChanged(this);
            }
        }
    }
}
