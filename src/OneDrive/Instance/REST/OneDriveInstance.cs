using OneDrive.Session;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace OneDrive.Instance.REST
{
    /// <summary>
    /// A REST instance used to access OneDrive.
    /// </summary>
    public class OneDriveInstance
    {
        /// <summary>
        /// The session manager.
        /// </summary>
        private readonly OneDriveSessionManager mOneDriveSessionManager;

        /// <summary>
        /// Creates a OneDrive instance.
        /// </summary>
        /// <param name="appEnvironment">Configuration params.</param>
        /// <param name="persistentState">Persistent state.</param>
        /// <param name="errorMapper">The error mapper, or null if none.</param>
        public OneDriveInstance(IOneDriveParams appEnvironment, IDictionary<string, object> persistentState,
            Func<Exception, Exception> errorMapper)
        {
            // The session manager owns all session and persisted state; this class only forwards
            // to it.
            mOneDriveSessionManager = new OneDriveSessionManager(appEnvironment, persistentState, errorMapper);
        }

        /// <summary>
        /// Reconnects to an existing persisted session.
        /// </summary>
        /// <param name="token">A cancellation token.</param>
        /// <returns>A task, executing the connection request.</returns>
        public Task ReconnectAsync(CancellationToken token)
        {
            // Passing true asks the session manager to reuse the session kept in the persistent
            // state.
            return mOneDriveSessionManager.DoConnectAsync(true, token);
        }

        /// <summary>
        /// Connects to a new OneDrive authorization session.
        /// </summary>
        /// <param name="token">A cancellation token.</param>
        /// <returns>A task, executing the connection request.</returns>
        public Task ConnectAsync(CancellationToken token)
        {
            // Passing false starts a new authorization session instead of reusing a persisted one.
            return mOneDriveSessionManager.DoConnectAsync(false, token);
        }

        /// <summary>
        /// Sets the authorization code received by processing the redirect URI.
        /// </summary>
        /// <param name="redirectUri">The redirect URI.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <returns>A task, executing the connection request.</returns>
        public async Task SetAuthorizationCode(Uri redirectUri, CancellationToken cancellationToken)
        {
            if (SignedIn)
            {
                throw new InvalidOperationException("OneDriveInstance.SetAuthorizationCode: already signed in.");
            }

            await mOneDriveSessionManager.SetAuthorizationCode(redirectUri, cancellationToken);
        }

        /// <summary>
        /// Returns an authorization URI that authorizes this application to access the given scopes.
        /// </summary>
        /// <param name="scopes">The scopes to authorize access to.</param>
        /// <returns>The authorization URI.</returns>
        public Uri GetAuthorizationURI(OneDrive.API.REST.LiveApiScope[] scopes)
        {
            Uri authorizationURI = mOneDriveSessionManager.GetAuthorizationURI(Language, scopes);
            // A null URI from the session manager is turned into an exception, so callers never
            // receive null.
            if (authorizationURI == null)
            {
                throw new InvalidOperationException("OneDriveInstance.AuthorizationURI: not signed in.");
            }
            return authorizationURI;
        }

        /// <summary>
        /// Gets the language to use for the authorization URI login page.
        /// </summary>
        private string Language
        {
            get
            {
                // The culture name is lowercased for the login page, so "en-US" becomes "en-us".
                return CultureInfo.CurrentCulture.Name.ToLower();
            }
        }

        /// <summary>
        /// Disconnects an existing connection.
        /// </summary>
        /// <returns>A task executing the sign out request.</returns>
        public async Task SignOutAsync()
        {
            // Sign-out is only started from the UI thread, and this check runs before any session
            // state changes.
            Adobe.Utils.UIThread.RequireUIThread("OneDriveInstance.SignOutAsync()");
            await mOneDriveSessionManager.SignOutAsync();
        }

        /// <summary>
        /// Gets whether the instance is signed in.
        /// </summary>
        public bool SignedIn
        {
            get
            {
                return mOneDriveSessionManager.IsSignedIn;
            }
        }

        /// <summary>
        /// Gets the files container. This is what the user sees.
        /// </summary>
        public global::Files.IUserFilesContainer GetUserFilesContainer()
        {
            return FilesSource;
        }

        /// <summary>
        /// Gets the files source from which we actually
        /// perform the remote operations.
        /// </summary>
        public Task<global::Files.IUserFilesSource> GetUserFilesSource(CancellationToken cancellationToken)
        {
            // The source is already available, so the task completes at once. When signed out, the
            // FilesSource getter throws here, before any task exists, so callers see the exception
            // directly rather than from awaiting.
            return Task.FromResult<global::Files.IUserFilesSource>(FilesSource);
        }

        /// <summary>
        /// Gets the file source.
        /// </summary>
        private OneDrive.Files.OneDriveFilesSource FilesSource
        {
            get
            {
                // This is read from the session manager on every access rather than cached. After
                // sign-out, callers get an exception instead of a stale source.
                var ret = mOneDriveSessionManager.FilesSource;
                // A null source means there is no signed-in session, so both GetUserFilesContainer
                // and GetUserFilesSource fail with InvalidOperationException.
                if (ret == null)
                {
                    throw new InvalidOperationException("OneDriveInstance.FilesSource: Not signed in");
                }
                
                return ret;
            }
        }
    }
}
