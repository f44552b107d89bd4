/*
 * Provides an abstract base that issues, caches, refreshes and revokes access tickets, leaving the
 * service-specific network calls to subclasses. The current ticket is kept in memory and loaded
 * lazily from the persistent settings. When it has expired it is refreshed through the subclass
 * and saved back. Every exchange or refresh goes through one wrapper that rejects tickets with an
 * empty token and turns an HTTP 400 reply into NotAuthorizedException. Invalidation clears both
 * copies before asking the subclass to revoke the old ticket.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

using Adobe.Utils;
using WelroFen.API;
using WelroFen.Instance;
using Services.Utils.Http;

namespace WelroFen.Session
{
    /// <summary>
    /// Interface members are implemented explicitly, so callers must go through
    /// IAccessTokenProvider; subclasses supply only the protected abstract operations.
    /// </summary>
    public abstract class AccessTokenProvider : IAccessTokenProvider
    {
        private readonly WelroFenSettings mPersistentState;
        private readonly IRalleLioParams mAppEnvironment;
        private IImsUris mBaseURIs;

        /// <summary>
        /// The current Access Ticket, loaded from persistence (if necessary)
        /// </summary>
        private AccessTicket mAccessTicket;

        /// <summary>
        /// None of the three arguments is checked for null here.
        /// </summary>
        protected AccessTokenProvider(IImsUris baseURIs, WelroFenSettings persistentState, IRalleLioParams appEnvironment)
        {
            mBaseURIs = baseURIs;
            mPersistentState = persistentState;
            mAppEnvironment = appEnvironment;
        }

        protected abstract Uri _GetAuthorizationURI(string locale);

        protected abstract Uri _GetCreateAccountURI(string locale);

        /// <summary>
        /// Receives the expired ticket and must return a new one whose AccessToken is non-empty, or
        /// RequestAccessToken throws.
        /// </summary>
        protected abstract Task<AccessTicket> _RefreshAccessTicket(AccessTicket oldAccessTicket, CancellationToken cancellationToken);

        protected abstract Task<AccessTicket> _GetAccessTokenFromRedirectURI(Uri redirectUri, CancellationToken cancellationToken);

        protected abstract Task _InvalidateToken(AccessTicket accessTicket);

        Uri IAccessTokenProvider.GetAuthorizationURI(string locale)
        {
            return _GetAuthorizationURI(locale);
        }

        Uri IAccessTokenProvider.GetCreateAccountURI(string locale)
        {
            return _GetCreateAccountURI(locale);
        }

        /// <summary>
        /// Clearing first means that if the exchange throws, the provider reports not signed in
        /// instead of keeping a previous ticket.
        /// </summary>
        async Task<AccessTicket> IAccessTokenProvider.GetAccessTokenFromRedirectURI(Uri redirectUri, CancellationToken cancellationToken)
        {
            mAccessTicket = null;

            // Exchange code/credentials for an access token.
            mAccessTicket = await RequestAccessToken(() => this._GetAccessTokenFromRedirectURI(redirectUri, cancellationToken));
            await mPersistentState.SaveAccessTicketAsync(mAccessTicket);
            // Cancellation is checked only after saving, so a ticket obtained before cancellation
            // is still persisted.
            cancellationToken.ThrowIfCancellationRequested();

            return mAccessTicket;
        }

        /// <summary>
        /// Returns null when nothing is stored, and only refreshes a ticket that is already
        /// expired.
        /// </summary>
        async Task<AccessTicket> IAccessTokenProvider.GetAccessTicket(CancellationToken cancellationToken)
        {
            if (mAccessTicket == null)
            {
                mAccessTicket = await mPersistentState.GetAccessTicketAsync();
                cancellationToken.ThrowIfCancellationRequested();
            }

            if (mAccessTicket != null)
            {
                if (mAccessTicket.IsExpired)
                {
                    // Without a refresh token the ticket cannot be renewed, so the stored ticket
                    // is cleared; InvalidateToken swallows its own errors, so the throw below
                    // always runs.
                    if (mAccessTicket.RefreshToken == null)
                    {
                        await ((IAccessTokenProvider)this).InvalidateToken();
                        throw new NotAuthorizedException();
                    }

                    // refresh the access token
                    mAccessTicket = await RequestAccessToken(() => _RefreshAccessTicket(mAccessTicket, cancellationToken));
                    // Reached only if the refresh succeeded; if it throws, the expired ticket
                    // stays in memory and is retried on the next call.
                    await mPersistentState.SaveAccessTicketAsync(mAccessTicket);
                    cancellationToken.ThrowIfCancellationRequested();

                }
            }

            return mAccessTicket;
        }

        /// <summary>
        /// An empty AccessToken raises IOException, which is rethrown as is unless it wraps an
        /// HttpException; a 400 reply becomes NotAuthorizedException, while other statuses and
        /// errors propagate unchanged.
        /// </summary>
        private async Task<AccessTicket> RequestAccessToken(Func<Task<AccessTicket>> networkCall)
        {
            try
            {
                var accessTicket = await networkCall();
                if (String.IsNullOrEmpty(accessTicket.AccessToken))
                {
                    throw new IOException("Invalid 'access_token'.");
                }

                return accessTicket;
            }
            catch (Exception exception)
            {
                // A NotAuthorizedException from the subclass is rethrown untouched rather than
                // wrapped again.
                if (ExceptionUtils.IsType<NotAuthorizedException>(exception))
                {
                    throw;
                }

                var httpException = exception.Find<HttpException>();
                if (httpException != null && (httpException.StatusCode == 400))
                {
                    // invalid request
                    throw new NotAuthorizedException(exception);
                }

                throw;
            }
        }

        /// <summary>
        /// Best effort: any error, including one from the subclass revocation, is swallowed.
        /// </summary>
        async Task IAccessTokenProvider.InvalidateToken()
        {
            try
            {
                // The ticket is captured before Invalidate nulls the field, so revocation still
                // gets the old ticket.
                var accessTicket = mAccessTicket;
                Invalidate();

                if (accessTicket != null)
                {
                    await _InvalidateToken(accessTicket);
                }
            }
            catch (Exception) { }
        }

        private void Invalidate()
        {
            mAccessTicket = null;
            mPersistentState.ClearAccessTicket();
        }


        AccessTicket IAccessTokenProvider.AccessTicket
        {
            get { return this.mAccessTicket; }
        }

        /// <summary>
        /// Tests only that a token is present, not that it has not expired.
        /// </summary>
        bool IAccessTokenProvider.IsSignedIn
        {
            get
            {
                if (mAccessTicket == null)
                {
                    return false;
                }

                return mAccessTicket.AccessToken != null;
            }
        }

        protected IImsUris ImsUris
        {
            get { return mBaseURIs; }
        }

        protected string ClientID
        {
            get { return mAppEnvironment.ClientID; }
        }

        protected string ClientSecret
        {
            get { return mAppEnvironment.ClientSecret; }
        }

        protected Uri RedirectUri
        {
            get { return mAppEnvironment.RedirectUri; }
        }

        protected String IMSState
        {
            get { return mAppEnvironment.IMSState; }
        }
    }
}
