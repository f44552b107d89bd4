/*
 * Holds the objects that exist for one signed-in OneDrive session: a cache, an outbox backed by an
 * internal-storage folder, and a file source rooted at the given folder ID. They are built through
 * the async Create factory because the cache and folder must be awaited. SignOut detaches these
 * objects first, then disposes the file source synchronously. It returns a task that completes
 * once both the cache disposal and the outbox deletion have finished.
 */
using OneDrive.Files;
using OneDrive.Session.REST;
using System.Collections.Generic;
using System;
using System.Threading.Tasks;
using Windows.Storage;
using System.Threading;
using Files.Internal;

namespace OneDrive.Instance.REST
{
    class SignInState
    {
        private OneDriveSession mSession;
        private OneDriveCache mCache;
        private OutBox mOutBox;
        private OneDriveFilesSource mFileSystem;

        private const string OutBoxRootName = "OneDrive";

        public static async Task<SignInState> Create(OneDriveSession session, string rootID, CancellationToken cancellationToken)
        {
            var cache = await OneDriveCache.CreateAsync(session);
            var outBoxFolder = await InternalStorage.Instance.GetOutBoxFolderAsync(OutBoxRootName, true);
            

            // Checked only after the async setup, so a cancellation during it still lets the cache
            // and outbox folder be created, but no state object is returned.
            cancellationToken.ThrowIfCancellationRequested();
            return new SignInState(session, rootID, cache, outBoxFolder);
        }

        private SignInState(OneDriveSession session, string rootID, OneDriveCache cache, StorageFolder outBoxFolder)
        {
            mSession = session;
            mCache = cache;
            mOutBox = new OutBox(mSession, outBoxFolder);

            var rootOneDriveFolder = OneDriveFolder.CreateRoot(mSession, mCache, mOutBox, rootID);
            mFileSystem = new OneDriveFilesSource(rootOneDriveFolder);
        }

        public OneDriveFilesSource FileSystem
        {
            get { return mFileSystem; }
        }


        public Task SignOut()
        {
            IDisposable fileSystem = mFileSystem;
            var cache = mCache;
            var outBox = mOutBox;

            // Make sure no one uses us anymore.
            mFileSystem = null;
            mCache = null;
            mSession = null;
            mOutBox = null;

            if(fileSystem != null)
            {
                fileSystem.Dispose();
            }

            var tasks = new List<Task>();

            if(cache != null)
            {
                tasks.Add(cache.Dispose());
            }

            if (outBox != null)
            {
                tasks.Add(outBox.DeleteAndDisposeAsync());
            }

            // A second SignOut finds every field null, so WhenAll receives an empty list and
            // completes at once.
            return Task.WhenAll(tasks);
        }
    }
}
