namespace WelroFen.Instance
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using WelroFen.Session;
    using Windows.Storage;

    /// <summary>
    /// A class that represents a temporary, transient file. This is not a file saved by the user, but an app file that
    /// is owned by the user's session. These files are temporary in that they only need to exist for the duration of the
    /// task at hand and are deleted when found no longer needed, or when the session is ending. These files are HTML,
    /// logs, meta-info, plus such resource or asset files as need to be provided to the user's HTML. They should also
    /// include such things as renditions of source images or pdf documents.
    /// This class holds object references to such temp files. It implements IDisposable so a file can be disposed when
    /// no longer needed; also, the finalizer will call Dispose so file is not left persisted after app execution.
    /// </summary>
    public sealed class WelroFenTempFile : IDisposable
    {
        #region Class initialization
        /// <summary>
        /// Create the file object maintainer asynchronously. The parameter file is opened and its buffer written to
        /// a file in the transient folder. The temp file instance holds a file Id by which the transient file can be
        /// referenced within the user's container.
        /// </summary>
        /// <param name="session">The owning session.</param>
        /// <param name="storageFile">The file to write as a transient file and retain reference to.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <returns>
        /// The asynchronous task.
        /// The TResult parameter is WelroFenTempFile.
        /// </returns>
        internal static async Task<WelroFenTempFile> CreateAsync(WelroFenSession session, StorageFile storageFile,
            CancellationToken cancellationToken)
        {
            // We will not be keeping the storageFile, since the temp file is not a user download that they see.
            var fileId = await CreateTransientFileAsync(session, storageFile, cancellationToken);
            return new WelroFenTempFile(fileId, session);
        }

        /// <summary>
        /// Creates the transient file in the session's container.
        /// </summary>
        /// <param name="session">The user session.</param>
        /// <param name="storageFile">Source file for the transient file, only its contents are used.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <returns>Returns the transient file's ID. It will be named with the same extension as the source file.</returns>
        internal static Task<string> CreateTransientFileAsync(WelroFenSession session, StorageFile storageFile, CancellationToken cancellationToken)
        {
            // Just call the session method, which does a general file write to the transient app folder. These files
            // are maintained for the duration of the user session. They are deleted all at once when the session is
            // ended.
            return session.WriteUnmanagedFileAsync(storageFile, null, null, cancellationToken, null);
        }

        /// <summary>
        /// Neither argument is checked. A null session makes Dispose do nothing.
        /// </summary>
        internal WelroFenTempFile(string id, WelroFenSession session)
        {
            mID = id;
            mSession = session;
        }
        #endregion Class initialization

        #region Public ctor interface
        /// <summary>
        /// Gets the ID of the file held in this object reference.
        /// </summary>
        public string ID
        { get { return mID; } }
        #endregion Public ctor interface

        #region Destructor
        ~WelroFenTempFile()
        {
            // Runs only if the object is collected, so a temp file that was never disposed is
            // still removed.
            Dispose();
        }

        /// <summary>
        /// Dispose of the file object.
        /// </summary>
        public void Dispose()
        {
            // Swallows every exception so Dispose never throws, even on the finalizer thread. The
            // delete is not awaited, so a fault inside the returned task is not caught here.
            try
            {
                _Dispose();
            }
            catch { }
        }
        private void _Dispose()
        {
            if (mSession != null)
            {
                // Copy the session and clear the field before deleting, so a second Dispose (such
                // as the finalizer after an explicit call) finds null and never deletes twice.
                var session = mSession;
                mSession = null;
                // When the user is not signed in, nothing is deleted here and the field is still
                // cleared, so a later Dispose will not retry.
                if (session.IsUserSignedIn)
                {
                    // We don't care about the async result; the call itself is not awaited.
                    session.DeleteItemAsync(mID, false);
                }
            }
        }
        #endregion Destructor

        #region Data
        /// <summary>
        /// Kept after Dispose, so ID still returns it.
        /// </summary>
        private string mID;
        /// <summary>
        /// Null marks this instance as disposed.
        /// </summary>
        private WelroFenSession mSession;
        #endregion Data
    }
}
