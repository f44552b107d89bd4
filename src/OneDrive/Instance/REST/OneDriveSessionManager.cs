using System;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Collections.Generic;

using OneDrive.Session;
using OneDrive.Session.REST;
using OneDrive.API.REST;
using OneDrive.Files;

using Adobe.Utils;
using Adobe.Utils.Async;

namespace OneDrive.Instance.REST
{
	/// <summary>
	/// OneDriveSessionManager maintains a OneDrive session to handle
	/// OneDrive-specific file API calls.
	/// </summary>
	/// <remarks>
	/// <para>
	/// OneDriveSessionManager holds state to handle connection to OneDrive.
	/// Because there is some async work, the state cannot simply be a
	/// OneDriveSession object.  However, if it is non-null, it points
	/// to a properly signed-in OneDriveSession.
	/// </para>
	/// <para>
	/// Although OneDriveSessionManager is thread-safe, in practice the calls
	/// will be made from the UI thread.  The UI doesn't need to be blocked
	/// by OneDriveSessionManager, because the methods only return small task
	/// objects.  The real work inside those tasks runs just fine when the UI
	/// thread isn't waiting for them to finish.
	/// </para>
	/// </remarks>
	internal class OneDriveSessionManager
	{
		// Immutable once created, contains access token provider and network
		// invoker.  If these are needed, clone it into local variables at the
		// start of a task (to make sure no one nulls out a field after the
		// the "if (mConnectionState == null)" check.).
		//
		// Once mConnectionState becomes non-null, it becomes immutable, ie never
		// set to null or changed. That is why it can be shared without
		// synchronization.
		private Adobe.Utils.Async.AsyncValue<ConnectionState> mConnectionState;

		// Session state is explicitly set to null if sign-out happens.  You can test
		// to see if a session has been signed-in using the mSessionState != null check.
		// If mSessionState doesn't reflects whether the connection state thinks it is
		// signed in.  (Discovery of sign-out happens when OneDrive announces that the
		// token has been revoked (using AuthorizationRevoked) or they tell the local
		// user they have been signed out (using SignOutAsync).
		private SignInState mSessionState;

		// An abstract parameter initialized at the creation of the order manager.
		private readonly IOneDriveParams mAppEnvironment;

		// Used to store live auth credentials in between executions of the app.
		private readonly OneDriveSettings mPersistentState;

		// Error mapper is used to convert .NET exceptions into more appropriate
		// exceptions (e.g., a network error message.)
		private readonly Func<Exception, Exception> mErrorMapper;

		#region Constructors

		/// <summary>
		/// Construct a OneDrive session manager.
		/// </summary>
		public OneDriveSessionManager ( IOneDriveParams appEnvironment, IDictionary<string,object> persistentState, Func<Exception,Exception> errorMapper)
		{
			mAppEnvironment = appEnvironment;
			mPersistentState = new OneDriveSettings ( persistentState );
			mErrorMapper = errorMapper;
		}

		#endregion

		/// <summary>
		/// Language-neutral test whether connection attempt finished and the session succeeded.
		/// </summary>
		public bool IsSignedIn
		{
			get
			{
				// Returns false while the connection is still being created, and also after a
				// sign-out has nulled the field.
				if ( mConnectionState == null || ! mConnectionState.HasValue )
					return false;

				// Once the connection exists, the provider decides the answer. A connection can
				// exist while not signed in, which happens after a soft connect found no usable
				// tokens.
				return mConnectionState.Value.AccessTokenProvider.IsSignedIn;
			}
		}

		private IAccessTokenProvider AccessTokenProvider
		{
			get
			{
				// Null until connection creation finishes. GetAuthorizationURI relies on this to
				// return null instead of throwing.
				if ( mConnectionState == null || ! mConnectionState.HasValue )
					return null;

				return mConnectionState.Value.AccessTokenProvider;
			}
		}

		/// <summary>
		/// The file system, if the session is signed in, else null.
		/// </summary>
		public OneDriveFilesSource FilesSource
		{
			get
			{
				if ( mSessionState == null )
					return null;

				return mSessionState.FileSystem;
			}
		}

		/// <summary>
		/// Sign in to OneDrive. Asychnronous.  Optionally performs a soft connect -- only
		/// succeeding if it can be done without asking the user to sign in a second time.
		/// </summary>
		/// <param name="softConnect">True means try to sign in without prompting the user;
		/// if false, then prompt the user.</param>
		/// <param name="token"></param>
		public async Task DoConnectAsync( bool softConnect, CancellationToken token)
		{
			// Don't allow call on background thread.  By assumption OneDriveSessionManager
			// is stored in mUIModel, and the points where calls can start are paired with
			// mUIModel.IsBusy increments from the UI thread.  So if we are not running on the
			// UI thread at this point, some kind of bug exists.  (Debug builds only.)
			UIThread.RequireUIThread("OneDriveSessionManager.DoConnectAsync()");

			// Going into this function, nothing should be connected (ie. header session
			// should be null) and no reconnect wanted (connect task should be null).
			// But if there is something left over, either (a) we're fine, because we
			// were previously signed in, but it turned out to be dead and got shut off
			// (so it's still the same tokens we've got now), or (b) there's a bug
			// somewhere else.
			if ( mConnectionState == null)
			{
				// A soft connect with no stored tokens returns with mConnectionState still null.
				// IsSignedIn then stays false, and a later hard connect can still create the
				// connection.
				if ( ! mPersistentState.HasLiveTokens() && softConnect)
					// don't bother trying to sign back in if nothing is stored
					return;

				// Setup the connection state if one has not already been initialized.
				mConnectionState = new AsyncValue<ConnectionState>(
					t => CreateConnection(t)
				);
			}

			// Get connection state.  Throws if it can't be created. (errors are returned as exceptions from the hook procedures)
			await mConnectionState.GetValueAsync(token);
		}

		#region Connection Task Hooks

		/// <summary>
		/// See <see cref="DoConnectAsync(bool, CancellationToken)"/> for general conceptual information.
		/// <para/>
		/// This code has a side-effect of messing with persistent state
		/// (to read a token on connect or to clear a token on failed connect.)
		/// </summary>
		/// <param name="cancellationToken"></param>
		private async Task<ConnectionState> CreateConnection( CancellationToken cancellationToken)
		{
			Exception failure;
			try
			{
				// The AsyncValue factory calls this wrapper so that any failed connect attempt,
				// other than a cancellation or a missing network, leaves nothing half signed in.
				return await _CreateConnection( cancellationToken);
			}
			catch ( OperationCanceledException)
			{
				// A cancellation skips cleanup, so the stored tokens survive and a later soft
				// connect can still try them.
				throw;  // operation canceled, logging level is not so important
			}
			catch ( Exception e)
			{
				// some kind of exception occurred -- not user initiated cancellations which are OperationCanceledExceptions
				// Services.Utils.Http.NetworkNotConnectedException is the flag we're looking for -- if we see that then
				// we know this is not a transient errors.
				
				if ( ExceptionUtils.IsType<Services.Utils.Http.NetworkNotConnectedException>(e))
					throw;      // better to let this pass up through since not really an error

				// Kept rather than rethrown here because an await cannot sit inside a catch block
				// in this language version. Cleanup runs below, outside the try.
				failure = e;
			}

			// clean up any partially signed in state
			await SignOutAsync();

			// Rethrown only after SignOutAsync, so the caller sees the original failure while the
			// tokens, cookies and both state fields have already been cleared. SignOutAsync
			// swallows its own errors and cannot replace this exception.
			throw failure;
		}

		/// <summary>
		/// private helper for <see cref="CreateConnection"/>
		/// </summary>
		/// <param name="cancellationToken"></param>
		private async Task<ConnectionState> _CreateConnection( CancellationToken cancellationToken)
		{
			// First, create an access token provider.
			// self->mPersistentState sets whether there are tokens you can sign in without user-intervened (ie a silent soft connect)
			// If there are persistent tokens to read:
			//      - the constructor sets mInitTask to read the tokens and perform a silent network call (Task:_ReadTokens)
			// If there aren't, the mInitTask will be null.
			IAccessTokenProvider atp = new AuthCodeProvider ( mPersistentState, mAppEnvironment );

			// Block on the init task, because the remaining work can't be done
			// until the init work is complete.
			await atp.GetLiveTokens(cancellationToken);

			// Second, create a network call invoker.
			NetworkCallInvoker nci = new NetworkCallInvoker ( atp, mAppEnvironment, mErrorMapper, AuthorizationRevoked );

			// Third, stitch the two together in a connection state.
			var newState = new ConnectionState ( atp, nci );

			// Fourth, if the access token provider is already signed in, create
			//	and store the OneDriveSession.
			// IsSignedIn only gets set if there were persistent tokens present which could be used to get a live token (which could be used to get a new live token)
			if ( atp.IsSignedIn)
			{
				// If we're starting off empty, then send signed-in message.
				// Don't use plain old false, because this task object can be accessed on background thread and for whole sequence.
				// NOTE: The path that access this insures that the while event sequence is run on the UI thread... so mSessionState
				// is not getting changed during this method call.
				await DidSignIn ( newState, cancellationToken );
			}
			else
			{
				// If the signed-in status has changed to false, clear cookies,
				// because dead cookies can't be detected root folder access parsing.
				ClearPersistentState ();
			}

			return newState;
		}
		#endregion

		#region SignIn Helpers

		/// <summary>
		/// Get authorization from OneDrive.  This step returns a URI you can use to have a user
		/// give authorization; for instance, if you load it into an HTML window.  The window should
		/// redirect to a location you provide when registering with OneDrive, and you can read
		/// that URI from the redirected browser page when the sign-in is complete.  Read the results by
		/// calling <see cref="SetAuthorizationCode"/>.
		/// </summary>
		/// <param name="language"></param>
		/// <param name="scopes"></param>
		/// <returns></returns>
		public Uri GetAuthorizationURI ( string language, LiveApiScope[] scopes )
		{
			// A connect call must have completed first, because the provider only exists inside a
			// created connection.
			if ( AccessTokenProvider == null)
				return null;

			return AccessTokenProvider.GetAuthorizationURI (language, scopes);
		}

		/// <summary>
		/// Send the authorization built by logging in through 
		/// a browser (at the URI in GetAuthorizationURI) back into
		/// the live sdk.
		/// </summary>
		/// <param name="redirectUri">The URI from the (hopefully) redirected browser,
		/// contains the authorization code(s).</param>
		public async Task SetAuthorizationCode(Uri redirectUri, CancellationToken cancellationToken)
		{
			// clear out existing state (destroy persistent tokens, if signed in.)
			ClearPersistentState();

			if (mConnectionState == null || ! mConnectionState.HasValue)
				throw new InvalidOperationException ( "SetAuthorizationCode(): not connected" );

			ConnectionState connection = mConnectionState.Value;

			if ( connection.AccessTokenProvider.IsSignedIn )
				throw new InvalidOperationException ( "SetAuthorizationCode(): already signed in" );

			// Reached only when the provider exists and is not signed in, because both checks
			// above throw otherwise. The redirect URI must carry the authorization code that the
			// browser flow returned.
			await AccessTokenProvider.GetLiveTokensFromRedirectURI(redirectUri, cancellationToken);

			// The same ConnectionState is reused, so the invoker it already holds keeps working
			// with the now signed-in provider.
			await DidSignIn ( connection, cancellationToken );
		}

		private async Task DidSignIn( ConnectionState connectionState, CancellationToken cancellationToken)
		{
			// Create session with root identifier. Because of auth problems,
			// can throw NetSessionOrderException.
			var session = new OneDriveSession ( connectionState.NetworkCallInvoker );

			string rootID = await session.GetRootIDAsync(cancellationToken);

			// either by starting blank, or clearing at the call start, we should be on a
			// fresh session.
			Debug.Assert ( mSessionState == null, "mSessionState == null ==> need sign out before did sign in" );
			// mSessionState is assigned only after the root ID fetch succeeds. If that call
			// throws, for example on an auth failure, FilesSource stays null.
			mSessionState = await SignInState.Create(session, rootID, cancellationToken);
		}


		#endregion

		#region SignOut Helpers

		/// <summary>
		/// Log the user out, remove cached authorization token.
		/// </summary>
		public async Task SignOutAsync()
		{
			// ignore exceptions, because we want to do a complete clean-up
			try
			{
				await _SignOutAsync(); // (by default, does not perform a cancellation token)
			}
			catch ( Exception)
			{
			}
		}

		private async Task _SignOutAsync()
		{
			// Runs before anything else so that stored tokens and cookies are removed even if a
			// later step throws.
			ClearPersistentState();

			// message session (which is deeply tied to a per-network task
			// connection state), that they can't use their own connection.
			SignInState session = mSessionState;
			// Both fields are copied to locals and nulled before any await. A DoConnectAsync that
			// runs while the old session and provider are still shutting down then builds a fresh
			// AsyncValue and never sees the dying state.
			Adobe.Utils.Async.AsyncValue<ConnectionState> connection = mConnectionState;

			mSessionState = null;
			mConnectionState = null;

			if ( session != null)
			{
				try
				{
					// Errors are swallowed on each step so that a failing session sign-out still
					// lets the connection below be invalidated.
					await session.SignOut ();
				}
				catch ( Exception) { }
			}
		
			// Checking HasValue skips a connection that is still being created or that failed.
			// Reading Value before creation finishes is not something this code relies on.
			if ( connection != null && connection.HasValue)
			{
				try
				{
					// Session sign-out runs before connection sign-out because the session's calls
					// go through this connection's invoker. Tearing down the provider first would
					// leave the session holding a dead one.
					await connection.Value.SignOut ();
				}
				catch ( Exception) { }
			}
		}

		private void ClearPersistentState()
		{
			mPersistentState.ClearSettings();
			// Cookies are deleted along with the settings, so a browser sign-in page cannot
			// quietly reuse the previous account.
			LiveLogInAPI.DeleteAllCookies();
		}

		#endregion

		#region ConnectionState Callbacks
		/// <summary>
		/// Callback for network calls that fail with an expired-token
		/// or no-access error code. Probably because the user revoked
		/// our authorization in OneDrive somehow.
		///
		/// To be useful, this code must run on the UI thread (must be
		/// called from a function dispatched through AsyncEventChain(,UI)).
		/// Throws OperationCanceledException if cancelled. Obviously,
		/// since we're trying to re-connect there isn't any point in
		/// taking an ICancellationToken for this step; going async for
		/// the benefit of the UI thread.
		/// </summary>
		/// <param name="cancellationToken"></param>
		private async Task AuthorizationRevoked ( CancellationToken cancellationToken)
		{
			// be robust about calls, after manual cancel is called,
			// because could be activity when operation is deleted, and
			// sign out callbacks fire.
			await SignOutAsync ();

			// I'm not sure we can get one of these exceptions if we aren't
			// signed in, but the doc is unclear if the token provider reads
			// doesn't read until a sign-in is attempted.  So let's not take
			// risks, even though this is fairly hypothetical.
			cancellationToken.ThrowIfCancellationRequested ();
		}
		#endregion
	}

	// ========================================================= ConnectionState
	/// <summary>
	/// A self-stabilizing state.  That is, if you knew you got back
	/// an attribute from a ConnectionState for a still-running task
	/// object, it would explicitly remain valid as long as the task
	/// remained incomplete.  is a container for a bunch
	/// of async state needed to handle network connection:
	/// token provider and network call invoker.
	/// </summary>
	internal class ConnectionState
	{
		// access token provider -- invalidated on sign out to clean up
		// things.  (Basically, someone else has a dangling reference,
		// and the sign-out explicitly kills their dangling reference.)
		private IAccessTokenProvider mAccessTokenProvider;

		// network call invoker -- invalidated on sign out to clean up
		// things.  (Prevents people from accidentally using dead pointer.)
		private NetworkCallInvoker mNetworkCallInvoker;

		#region Constructors

		/// <summary>
		/// Construct the connection state, ready to ask for a token
		/// at the next chance.
		/// </summary>
		public ConnectionState ( IAccessTokenProvider accessTokenProvider, NetworkCallInvoker networkCallInvoker)
		{
			mAccessTokenProvider = accessTokenProvider;
			mNetworkCallInvoker = networkCallInvoker;
		}

		#endregion

		/// <summary>
		/// Fetch LiveTokens, making network call if necessary to supplu
		/// out of date token.
		/// </summary>
		public IAccessTokenProvider AccessTokenProvider
		{
			get
			{
				return mAccessTokenProvider;
			}
		}

		/// <summary>
		/// Invoke network call maintain auth state.
		/// </summary>
		public NetworkCallInvoker NetworkCallInvoker
		{
			get
			{
				return mNetworkCallInvoker;
			}
		}

		/// <summary>
		/// Destroy connection state -- release access token provider
		/// and network call invoker.
		/// 
		/// Logs out from live, if possible.
		/// </summary>
		public Task SignOut()
		{
			// The provider is captured before both fields are nulled. Invalidating its token then
			// goes to the real object, and any later reader of this state gets null instead of a
			// dead provider.
			var oldProvider = mAccessTokenProvider;

			mAccessTokenProvider = null;
			mNetworkCallInvoker = null;

			if ( oldProvider != null )
				return oldProvider.InvalidateToken();

			// Returns a completed task when the provider is already gone, so a repeated SignOut is
			// harmless to await.
			return Task.FromResult<bool>(true);
		}
	}

}
