/*
 * Runs network calls that need an access token: the generic Invoke checks the provider's sign-in
 * state, fetches the current tokens and passes the access token to the caller's delegate. The
 * whole attempt is wrapped by CallandFilter.InvokeAsync with the shared error mapper. A
 * NotAuthorizedException, whether from the sign-in check or from the call, first awaits the
 * optional deauthorized handler and is then rethrown. The void overload adapts to the generic
 * path, while InvokeNoSignIn skips sign-in and tokens entirely.
 */
using JalvoZa.Util;
using Adobe.Utils;
using OneDrive.API.REST;
using Services.Utils.Http;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace OneDrive.Session
{
    public class NetworkCallInvoker
    {
        IAccessTokenProvider mAccessTokenProvider;
        IOneDriveParams mAppEnvironment;
        /// <summary>
        /// Handed to CallandFilter on both the token and no-token paths.
        /// </summary>
        Func<Exception, Exception> mErrorMapper;
        /// <summary>
        /// May be null; then not-authorized failures are simply rethrown without notification.
        /// </summary>
        Func<CancellationToken, Task> mDeauthorizedHandler;

        public NetworkCallInvoker(IAccessTokenProvider accessTokenProvider, IOneDriveParams appEnvironment, Func<Exception, Exception> errorMapper, Func<CancellationToken, Task> deauthorizedHandler)
        {
            this.mAccessTokenProvider = accessTokenProvider;
            this.mAppEnvironment = appEnvironment;
            this.mErrorMapper = errorMapper;
            this.mDeauthorizedHandler = deauthorizedHandler;
        }

        public bool IsSignedIn
        {
            get
            {
                return mAccessTokenProvider.IsSignedIn;
            }
        }

        public async Task<T> Invoke<T>(NetworkCall<T> networkCall, CancellationToken cancellationToken)
        {
            return await CallandFilter.InvokeAsync<T>(() => _Invoke<T>(networkCall, cancellationToken), mErrorMapper).ConfigureAwait(false);
        }

        private async Task<T> _Invoke<T>(NetworkCall<T> networkCall, CancellationToken cancellationToken)
        {
            Exception notAuthorizedError;
            try
            {
                // Throwing rather than returning early routes a missing sign-in through the same
                // catch below, so the deauthorized handler runs in this case too.
                if (!mAccessTokenProvider.IsSignedIn)
                {
                    throw new NotAuthorizedException();
                }
                LiveTokens tokens = await mAccessTokenProvider.GetLiveTokens(cancellationToken).ConfigureAwait(false);
                string accessToken = tokens.AccessToken;
                return await networkCall(accessToken, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // Every other failure is rethrown untouched with a bare throw, which keeps its
                // original stack trace.
                if (!e.IsType<NotAuthorizedException>())
                {
                    throw;
                }
                // Kept so the handler can be awaited after the try/catch, and this same exception
                // object is thrown afterwards.
                notAuthorizedError = e;
            }

            // notify ONLY of NotAuthorized exception so that we can keep track, reset session state
            // otherwise client doesn't know when authorization is lost,
            // since we are hiding exception and doing auto login 
            if (mDeauthorizedHandler != null)
            {
                await mDeauthorizedHandler(cancellationToken).ConfigureAwait(false);
            }
            throw notAuthorizedError;
        }
        
        public delegate Task<T> NetworkCall<T>(string accessToken, CancellationToken cancellationToken);
        public delegate Task NetworkCallVoid(string accessToken, CancellationToken cancellationToken);
        public delegate Task<T> NetworkCallNoToken<T>(CancellationToken cancellationToken);

        public Task Invoke(NetworkCallVoid networkCall, CancellationToken cancellationToken)
        {
            // Wraps the void call to return a placeholder true, giving it the same sign-in check,
            // token, handler and error mapping; the bool is discarded.
            return Invoke<bool>(async (accessToken, token) => { await networkCall(accessToken, token).ConfigureAwait(false); return true; }, cancellationToken);
        }

        public async Task<T> InvokeNoSignIn<T>(NetworkCallNoToken<T> networkCall, CancellationToken cancellationToken)
        {
            // No token is fetched and the deauthorized handler is never invoked here; only the
            // error mapper applies.
            return await CallandFilter.InvokeAsync<T>(() => networkCall(cancellationToken), mErrorMapper).ConfigureAwait(false);
        }
        
    }
}
