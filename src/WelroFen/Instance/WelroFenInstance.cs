#region using and inheritance
using Adobe.Utils;
using Services.Utils.Http;
using System;
using System.Threading;
using System.Threading.Tasks;
using Adobe.Utils.Async;
using WelroFen.Files;
using WelroFen.Session;
using Files;
using WelroFen.API;
using Adobe.Files;
using Adobe.Files.Background;
#endregion

namespace WelroFen.Instance
{
    /// <summary>
    /// Encapsulates all internal objects of the instance.
    /// <para/>
    /// There should be one, and only one, per Instance.
    /// </summary>
    /// <exception cref="InvalidOperationException">thrown when invalid action is attempted</exception>
    public class WelroFenInstance 
    {
        private readonly WelroFenSettings mPersistentState;
        private IRalleLioParams mAppEnvironment;
        private AsyncValue<WelroFenState> mFileState;
        private IAccessTokenProvider mAccessTokenProvider;
        private readonly Func<IImsUris, IAccessTokenProvider> mAccessTokenProviderFactory;
        private NetworkCallInvoker<BaseURIs> mNetworkCallInvoker;
        private AsyncValue<CPDF.CPDFSession> mCPDFSession;
        private readonly Func<Exception, Exception> mErrorMapper;
        private NetworkCallInvoker<CPDF.CPDFBaseURI> mCPDFNetworkCallInvoker;

        // Events

        public event Action<WelroFenInstance> SignInEvent;
        public event Action<WelroFenInstance> SignOutEvent;


        /// <summary>
        /// Constructs a new empty instance, not connected yet.
        /// The caller should set initial parameters and call
        /// ReconnectAsync() or ConnectAsync() to load and
        /// be fully ready to use.
        /// </summary>
        public WelroFenInstance(IRalleLioParams appEnvironment, WelroFenSettings persistentState,
            Func<IImsUris, IAccessTokenProvider> accessTokenProviderFactory, Func<Exception, Exception> errorMapper)
        {
            mAppEnvironment = appEnvironment;
            mPersistentState = persistentState;
            mAccessTokenProviderFactory = accessTokenProviderFactory;
            mErrorMapper = errorMapper;
        }

        /// <summary>
        /// Gets the AppEnvironment
        /// </summary>
        /// <value>The AppEnvironment</value>
        public IRalleLioParams AppEnvironment => mAppEnvironment;

        /// <summary>
        /// Gets a value indicating whether this instance is connected.
        /// </summary>
        /// <value><c>true</c> if connected; otherwise, <c>false</c>.</value>
        public bool Connected => SessionInternal != null;

        /// <summary>
        /// Gets a value indicating whether the user is signed in
        /// </summary>
        /// <value><c>true</c> if signed in; otherwise, <c>false</c>.</value>
        public bool SignedIn => mAccessTokenProvider != null && mAccessTokenProvider.IsSignedIn;

        /// <summary>
        /// Gets the AdobeID of the signed in user, otherwise null if not signed in.
        /// </summary>
        /// <value>The AdobeID</value>
        public string AdobeID => AccessTicket?.EMail;

        /// <summary>
        /// Gets the display name of the signed in user, otherwise null.
        /// </summary>
        /// <value>The UserDisplayName</value>
        public string UserDisplayName => AccessTicket?.DisplayName;

        /// <summary>
        /// Gets the access ticket.
        /// </summary>
        /// <value>The access ticket, or null</value>
        AccessTicket AccessTicket => mAccessTokenProvider?.AccessTicket;

        // file management and editing

        /// <summary>
        /// Gets the user's file management container.
        /// </summary>
        /// <value>The User's container</value>
        /// <exception cref="InvalidOperationException">
        /// when not signed in</exception>
        public IUserFilesContainer UserFilesContainer
        {
            get
            {
                if (!SignedIn)
                    throw new InvalidOperationException();

                // State can still be null here if the access token provider reports signed in
                // while no state value exists.
                return State.FileSource;
            }
        }

        /// <summary>
        /// Gets the list of user's conversions
        /// </summary>
        /// <value>The user's list of conversions</value>
        /// <exception cref="InvalidOperationException">when not
        /// signed in</exception>
        internal BackgroundFileOpList Conversions
        {
            get
            {
                if (!SignedIn)
                    throw new InvalidOperationException();

                return State.Conversions;
            }
        }

        // Properties and methods

        /// <summary>
        /// Asyncronously create or recreate and perform access token validation, user and account information.
        /// </summary>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>Task.</returns>
        public async Task ReconnectAsync(CancellationToken cancellationToken)
        {
            await ConnectAsync(true, cancellationToken);
        }

        /// <summary>
        /// Asyncronously create or recreate and perform access token validation, user and account information.
        /// </summary>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>Task.</returns>
        /// <exception cref="System.InvalidOperationException">thrown when not in UI thread.</exception>
        public async Task ConnectAsync(CancellationToken cancellationToken)
        {
            await ConnectAsync(false, cancellationToken);
        }

        /// <summary>
        /// Asyncronously create or recreate and perform access token validation, user and account information.
        /// </summary>
        /// <param name="token">The cancellation token.</param>
        /// <returns>Task.</returns>
        private async Task ConnectAsync(bool softConnect, CancellationToken token)
        {
            UIThread.RequireUIThread("WelroFenInstance.ConnectAsync()");
            
            // Once state exists, connecting again only awaits the same AsyncValue. Only SignOut
            // sets the field back to null, so only SignOut lets a new state be built.
            if (mFileState == null)
            {
                // A soft connect (ReconnectAsync) with no stored access ticket returns without
                // creating any state. Connected and SignedIn then stay false, and a later
                // ConnectAsync can still start from scratch.
                if (!mPersistentState.HasAccessTicket() && softConnect)
                {
                    return;
                }
                
                // The creation is wrapped in an AsyncValue so that callers who connect while
                // sign-in state is still being built share one creation instead of starting
                // several. The field is set before awaiting, so later calls skip this block.
                mFileState = new AsyncValue<WelroFenState>((t) => CreateSignInStateAsync(t));
            }

            await mFileState.GetValueAsync(token);
        }



        /// <summary>
        /// Creates new state when we have a signed in ticket.
        /// </summary>
        /// <param name="cancellationToken">The CancellationToken.</param>
        /// <returns>The WelroFenState object.</returns>
        private async Task<WelroFenState> CreateSignInStateAsync(CancellationToken cancellationToken)
        {
            try
            {
                var stateInGroup = await _CreateSignInStateAsync(cancellationToken);
                
                // The provider and invoker are stored only after the whole state has been built.
                // Until then SignedIn reads false, and the properties that depend on it throw.
                mAccessTokenProvider = stateInGroup.Item2;
                mNetworkCallInvoker = stateInGroup.Item3;

                var state = stateInGroup.Item1;

                return state;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // A missing network is rethrown without cleanup, so the stored ticket and cache
                // survive and a later reconnect can try again. Cancellation is rethrown above for
                // the same reason.
                if (ex.IsType<NetworkNotConnectedException>() == true)
                    throw;
                else
                {
                    // wipe persistent storage
                    var pse = ex;
                    
                    // Any other failure wipes the stored settings and cached files before the
                    // original exception is rethrown. The next connect then starts without a
                    // stored ticket.
                    await ForcedCleanup(cancellationToken);
                    throw pse;
                }
            }
        }

        /// <summary>
        /// Create the new state by getting metadata (connection to the server)
        /// and selecting the authorization provider.
        /// </summary>
        /// <param name="cancellationToken">The CancellationToken.</param>
        /// <returns>Task.</returns>
        private async Task<Tuple<WelroFenState, IAccessTokenProvider, NetworkCallInvoker<BaseURIs>>> _CreateSignInStateAsync(CancellationToken cancellationToken)
        {
            var baseUris = await WelroFenAPI.GetBaseURIs(mAppEnvironment.WelroFenMasterURI, mAppEnvironment.ApiClientIdHeader, cancellationToken);

            var accessTokenProvider = mAccessTokenProviderFactory(baseUris);

            // The access ticket is requested before the network invoker and session are built.
            // IsSignedIn, checked below, reflects the result of this call.
            await accessTokenProvider.GetAccessTicket(cancellationToken);

            var networkCallInvoker = new NetworkCallInvoker<BaseURIs>(
                baseUris, accessTokenProvider, mAppEnvironment,
                mErrorMapper, this.AuthorizationRevoked);

            var session = new WelroFenSession(networkCallInvoker);
            var state = new WelroFenState(session);

            if (accessTokenProvider.IsSignedIn)
            {
                await DidSignIn(state, cancellationToken);
            }
            else
                await ForcedCleanup(cancellationToken);

            return new Tuple<WelroFenState, IAccessTokenProvider, NetworkCallInvoker<BaseURIs>>(state,
                accessTokenProvider, networkCallInvoker);
        }

        /// <summary>
        /// Notifies that the authorization ticket was revoked.
        /// </summary>
        /// <returns>Task.</returns>
        private async Task AuthorizationRevoked()
        {
            await SignOut();
        }

        private async Task ForcedCleanup(CancellationToken cancellationToken)
        {
            // Settings are cleared first and the cancellation check comes last, so cancelling
            // cannot skip either part of the wipe.
            mPersistentState.ClearSettings();

            var cacheStorage = await WelroFen.Cache.CacheFolder.Instance.GetCacheStorage();

            await cacheStorage.DeleteFilesAsync();

            cancellationToken.ThrowIfCancellationRequested();
        }

        // authentication

        /// <summary>
        /// Sets the authorization code, after redirect, and finishes off signing in.
        /// </summary>
        /// <param name="redirectUri">The redirect URI.</param>
        /// <param name="cancellationToken">The CancellationToken.</param>
        /// <exception cref="InvalidOperationException">
        /// when client is already signed in, or is not connected</exception>
        public async Task SetAuthorizationCode(Uri redirectUri, CancellationToken cancellationToken)
        {
            // Sign-in by redirect needs a connected instance that is not yet signed in. A second
            // call after success throws here.
            if (!Connected || SignedIn)
                throw new InvalidOperationException("SetAuthorizationCode1");

            var state = mFileState.Value;
            if (state == null)
                throw new InvalidOperationException("SetAuthorizationCode2");

            // Stored settings are cleared before the new token is fetched, so nothing from an
            // earlier account stays mixed with the new one.
            mPersistentState.ClearSettings();
            var accessTicket = await mAccessTokenProvider.GetAccessTokenFromRedirectURI(redirectUri, cancellationToken);

            await DidSignIn(state, cancellationToken);
        }

        /// <summary>
        /// Called after we have successfully signed in.
        /// </summary>
        /// <param name="welroFenState">The WelroFenState.</param>
        /// <param name="cancellationToken">The CancellationToken</param>
        /// <returns>Task</returns>
        private async Task DidSignIn(WelroFenState welroFenState, CancellationToken cancellationToken)
        {
           // The state is told about sign-in before the CPDF session load starts and before
           // SignInEvent is raised.
           await welroFenState.SignedIn(cancellationToken);

            // The CPDF session is loaded without waiting for it. Sign-in completes even if that
            // load is slow or fails.
            _ = GetCPDFSessionAsyncInternal(cancellationToken);

            // issue callback on the UI thread
            UIThread.PostToUIThread(() =>
            {
                if (SignInEvent != null)
                    SignInEvent(this);
            });
        }

        /// <summary>
        /// Signs the user out, without asking them
        /// </summary>
        /// <returns>Task</returns>
        public async Task SignOut()
        {
            try
            {
                // SignOutEvent is raised first, while all fields still hold the signed-in objects,
                // so handlers can still read user details.
                if (SignOutEvent != null)
                    SignOutEvent(this);

                // The current objects are copied into locals, then the fields are nulled before
                // any await. From that point the instance reads as disconnected and signed out,
                // and a second SignOut finds nothing left to sign out.
                var fileState = mFileState;
                var accessTokenProvider = mAccessTokenProvider;
                var networkCallInvoker = mNetworkCallInvoker;
                var CPDFSessionValue = mCPDFSession;
                var CPDFCallInvoker = mCPDFNetworkCallInvoker;

                mFileState = null;
                mAccessTokenProvider = null;
                mNetworkCallInvoker = null;
                mCPDFSession = null;
                mCPDFNetworkCallInvoker = null;

                // Only a state that finished creating is signed out. A creation still in progress
                // has no Value yet.
                if (fileState != null && fileState.Value != null)
                    await fileState.Value.SignOut();

                // HasValue is checked so that a CPDF session that never finished loading is not
                // waited on or started.
                if (CPDFSessionValue != null && CPDFSessionValue.HasValue)
                    CPDFSessionValue.Value.SignOut();

                if (accessTokenProvider != null)
                    await accessTokenProvider.InvalidateToken();

                // clean up
                if (mPersistentState != null)
                    mPersistentState.ClearSettings();


                accessTokenProvider = null;
                CPDFSessionValue = null;
            }
            catch (Exception)
            {
                if (mPersistentState != null)
                    mPersistentState.ClearSettings();
            }
        }


        // CPDF session

        /// <summary>
        /// Gets the CPDFSession.
        /// </summary>
        /// <value>The CPDFSession, or null is not signed in.</value>
        public CPDF.CPDFSession CPDFSession
        {
            get
            {
                // Returns null when no CPDF session load has started since sign-in, or after
                // SignOut.
                if (mCPDFSession == null)
                    return null;

                return mCPDFSession.Value;
            }
        }

        /// <summary>
        /// Gets the CPDF session asynchronously.
        /// </summary>
        /// <param name="cancellationToken">The CancellationToken</param>
        /// <returns>Task.</returns>
        /// <exception cref="System.InvalidOperationException">Not signed in.</exception>
        public Task<CPDF.CPDFSession> GetCPDFSessionAsync(CancellationToken cancellationToken)
        {
            if (!SignedIn)
            {
                throw new InvalidOperationException("Not signed in.");
            }
            else
            {
                return GetCPDFSessionAsyncInternal(cancellationToken);
            }
        }

        /// <summary>
        /// Gets the CPDF session asynchronous.
        /// </summary>
        /// <param name="cancellationToken">The CancellationToken.</param>
        /// <returns>Task.</returns>
        private async Task<CPDF.CPDFSession> GetCPDFSessionAsyncInternal(CancellationToken cancellationToken)
        {
            // delay-load
            if (mCPDFSession == null)
            {
                // The AsyncValue loads the session once, on first request. Later callers share the
                // same load until SignOut sets the field to null.
                mCPDFSession = new AsyncValue<CPDF.CPDFSession>(async (cancellationToken2) =>
                {
                    var CPDFBaseURIs = await CPDF.CPDFAPI.GetBaseURIs(mAppEnvironment.CPDFMasterURI, mAppEnvironment.ApiClientIdHeader,
                        cancellationToken2);
                    
                    // The invoker takes whichever access token provider is current when the load
                    // runs, and calls AuthorizationRevoked, which signs out, when authorization is
                    // revoked.
                    mCPDFNetworkCallInvoker = new NetworkCallInvoker<CPDF.CPDFBaseURI>(
                        CPDFBaseURIs, mAccessTokenProvider, mAppEnvironment, mErrorMapper,
                        AuthorizationRevoked);

                    var s = new CPDF.CPDFSession(mCPDFNetworkCallInvoker, mPersistentState);

                    // Extra session data is read in the background, so returning the session does
                    // not wait for it.
                    _ = PreReadOtherSessiondata(s, cancellationToken2);

                    return s;
                });
            }

            return await mCPDFSession.GetValueAsync(cancellationToken);
        }

        /// <summary>
        /// Cache information that is needed later, but which is not
        /// needed right now, in the background. The rest of the session
        /// is in the background anyway, so don't need to worry about
        /// awaiting these, for the next time this session is used.
        /// </summary>
        private static async Task PreReadOtherSessiondata(CPDF.CPDFSession session,
            CancellationToken cancellationToken)
        {
            // A failure here is swallowed except for cancellation. This data is only a background
            // prefetch, and the session stays usable without it.
            try
            {
                var userInfo = await session.GetUserInfoFromServerOnceAsync(cancellationToken);
                var userEntitlement = await session.GetUserEntitlementFromServerOnceAsync(cancellationToken);

                // cache common response message information, also
                // in the background.
                var conversionLimits = userInfo.ConversionLimits;

                // Formats are fetched only for conversion types that have a non-zero limit. For
                // example, a CreatePdfConversions limit of 0 skips the create formats request,
                // while 5 starts it.
                if (conversionLimits.CreatePdfConversions.Value != 0)
                {
                    // it takes time to get these, so don't wait for them
                    _ = session.GetCreatePDFFormatsFromServerOnceAsync(cancellationToken);
                }

                if (conversionLimits.ExportPdfConversions.Value != 0)
                {
                    // it takes time to get these, so don't wait for them
                    _ = session.GetExportPDFFormatsFromServerOnceAsync(cancellationToken);
                    // Export locales are needed only for export, so they are fetched under the
                    // same condition as export formats.
                    _ = session.GetExportPDFLocalesFromServerOnceAsync(cancellationToken);
                }

                // unload
                userInfo = null;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception)
            {
            }
        }

        // temp files

        /// <summary>
        /// Creates a new temp file. See WelroFenTempFile.CreateAsync() for more information.
        /// </summary>
        /// <param name="iFile">The iFile.</param>
        /// <param name="cancellationToken">The CancellationToken.</param>
        /// <returns>WelroFenTempFile.</returns>
        public async Task<WelroFenTempFile> NewTempFileAsync(IFile iFile, CancellationToken cancellationToken)
        {
            var storageFile = await iFile.GetFileAsync(cancellationToken, null);

            // SessionInternal is null when the instance is not connected. CreateAsync receives
            // whatever value it has.
            var f = await WelroFenTempFile.CreateAsync(SessionInternal, storageFile, cancellationToken);

            return f;
        }

        // advanced options

        /// <summary>
        /// Gets the Session.
        /// </summary>
        /// <value>The Session</value>
        /// <exception cref="InvalidOperationException">
        /// when client is not signed in</exception>
        public WelroFenSessionPublic Session
        {
            get
            {
                if (!SignedIn)
                    throw new InvalidOperationException();

                // Each read wraps the internal session in a new WelroFenSessionPublic object.
                return new WelroFenSessionPublic(SessionInternal);
            }
        }

        /// <summary>
        /// Gets the authorization URI, suitable for the current locale.
        /// </summary>
        /// <value>The URI, or null</value>
        public Uri AuthorizationURI
        {
            get
            {
                if (mAccessTokenProvider == null)
                    return null;

                return mAccessTokenProvider.GetAuthorizationURI(Locale);
            }
        }

        /// <summary>
        /// Gets the URI of the web page that lets the user create a new account.
        /// </summary>
        /// <value>The URI</value>
        public Uri CreateAccountURI
        {
            get
            {
                if (mAccessTokenProvider == null)
                    return null;

                return mAccessTokenProvider.GetCreateAccountURI(Locale);
            }
        }

        string Locale => LocaleUtils.GetLocale();

        /// <summary>
        /// Gets the WelroFen state.
        /// </summary>
        /// <value>The state, or null if not connected</value>
        WelroFenState State => mFileState == null ? null : mFileState.Value;

        /// <summary>
        /// Gets the session.
        /// </summary>
        /// <value>The session, or null if not connected</value>
        WelroFenSession SessionInternal => State?.Session;

        /// <summary>
        /// Signs out if signed in, then sets the new app environment.
        /// </summary>
        internal async Task Reset(IRalleLioParams appEnvironment)
        {
            // reset session
            if (SignedIn)
                await SignOut();

            // The new environment is used only by later connects. SignOut runs first, so no
            // existing session keeps working against the old environment.
            mAppEnvironment = appEnvironment;
        }
    }
}
