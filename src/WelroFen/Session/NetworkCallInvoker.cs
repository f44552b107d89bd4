using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Adobe.Utils;
using WelroFen.API;
using JalvoZa.Util;
using Services.Utils.Http;

namespace WelroFen.Session
{
    /// <summary>
    /// Runs service calls against one fixed set of base URIs and passes each call the access token
    /// and client id header. Every failure goes through the error mapper before the caller sees it.
    /// </summary>
    public class NetworkCallInvoker<BaseURIType>
    {         
        private readonly BaseURIType mBaseURIs;
        private readonly IAccessTokenProvider mAccessTokenProvider;
        private readonly IRalleLioParams mAppEnvironment;
        private readonly Func<Exception, Exception> mErrorMapper;
        private readonly Func<Task> mDeauthorizedHandler;

        public NetworkCallInvoker(BaseURIType baseURIs, IAccessTokenProvider accessTicketProvider, IRalleLioParams appEnvironment, Func<Exception, Exception> errorMapper, Func<Task> deauthorizedHandler)
        {
            mBaseURIs = baseURIs;
            mAccessTokenProvider = accessTicketProvider;
            mAppEnvironment = appEnvironment;
            mErrorMapper = errorMapper;
            mDeauthorizedHandler = deauthorizedHandler;
        }
        
        public bool IsUserSignedIn { get { return mAccessTokenProvider.IsSignedIn; } }

        /// <summary>
        /// Attempts to make a client call and deals with getting an access token, passing it to the call and trasnlating
        /// not authenticated errors into complete failures.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="networkCall">The method to call to make the client call. It will be passed an access token directly.</param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<T> Invoke<T>(NetworkCall<T> networkCall, CancellationToken cancellationToken)
        {
            // The mapper wraps the whole signed-in path, so a NotAuthorizedException reaches
            // callers only after the deauthorized handler has run.
            return await CallandFilter.InvokeAsync(() => this._Invoke(networkCall, cancellationToken), this.mErrorMapper);
        }

        private async Task<T> _Invoke<T>(NetworkCall<T> networkCall, CancellationToken cancellationToken)
        {
            try
            {
                // Checked before fetching a ticket, so a signed-out user fails fast and takes the
                // same deauthorization path as a rejected token.
                if (!mAccessTokenProvider.IsSignedIn)
                {
                    throw new NotAuthorizedException();
                }

                AccessTicket ticket = await mAccessTokenProvider.GetAccessTicket(cancellationToken);

                return await networkCall(this.mBaseURIs, ticket.AccessToken, mAppEnvironment.ApiClientIdHeader, cancellationToken);
            }
            catch (Exception ex)
            {
                // Only NotAuthorizedException triggers the deauthorized handler. Every other
                // failure is rethrown untouched for the mapper.
                if (!ex.IsType<NotAuthorizedException>())
                {
                    throw;
                }
                // The handler is optional. With null, the exception still propagates.
                if (this.mDeauthorizedHandler != null)
                {
                    await this.mDeauthorizedHandler();
                }
                // Rethrows the original exception after the handler finishes, so the mapper can
                // still recognise it as NotAuthorizedException.
                throw;
            }
        }

        /// <summary>
        /// Overload to handle the void result networkCall
        /// </summary>
        /// <param name="networkCall"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public Task Invoke(NetworkCallVoid networkCall, CancellationToken cancellationToken)
        {
            // Adapts a call with no result to the generic path. The true result only satisfies
            // Invoke<bool> and is discarded.
            return Invoke<bool>(async (baseURIs, accessToken, apiClientIdHeader, t) =>
                {
                    await networkCall(baseURIs, accessToken, apiClientIdHeader, t);
                    return true;
                }, cancellationToken);
        }

        /// <summary>
        /// Overload to not use any access tokens
        /// </summary>
        /// <param name="networkCall"></param>
        /// <param name="cancellationToken"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public async Task<T> InvokeNoSignIn<T>(NetworkCallNoToken<T> networkCall, CancellationToken cancellationToken)
        {
            // No sign-in check and no token. A NotAuthorizedException thrown here is mapped but
            // never calls the deauthorized handler.
            return await CallandFilter.InvokeAsync(
                () => networkCall(this.mBaseURIs, this.mAppEnvironment.ApiClientIdHeader, cancellationToken),
                this.mErrorMapper);
        }

        /// <summary>
        /// Delegate for network calls which don't require an access token.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="baseURIs">The baseURI's the called method has specified as the BaseUris input parameter. Normally this is a Uri but for some calls like search it is an array.</param>
        /// <param name="apiClientIdHeader"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public delegate Task<T> NetworkCallNoToken<T>(BaseURIType baseURIs, string apiClientIdHeader, CancellationToken cancellationToken);
        /// <summary>
        /// Variant for calls without a return type
        /// </summary>
        /// <param name="baseURIs"></param>
        /// <param name="accessToken"></param>
        /// <param name="apiClientIdHeader"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public delegate Task NetworkCallVoid(BaseURIType baseURIs, string accessToken, string apiClientIdHeader, CancellationToken cancellationToken);

        /// <summary>
        /// Delegate for network calls.
        /// </summary>  
        /// <typeparam name="T">The type returned by the network call</typeparam>
        /// <param name="baseURIs">The baseURI's the called method has specified as the BaseUris input parameter. Normally this is a Uri but for some calls like search it is an array.</param>
        /// <param name="accessToken">The acecss token for the user for the call</param>
        /// <param name="apiClientIdHeader">The api client id header for the call</param>
        /// <param name="cancellationToken">The cancellation token to pass to the call</param>
        public delegate Task<T> NetworkCall<T>(BaseURIType baseURIs, string accessToken, string apiClientIdHeader, CancellationToken cancellationToken);

    }
}
