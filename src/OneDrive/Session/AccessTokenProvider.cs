/*
 * Keeps one session's live tokens as an in-memory copy over the persisted settings, while
 * subclasses supply the service-specific authorization, exchange, refresh and revoke requests. The
 * redirect path exchanges the redirect URI for tokens, rejects an empty access token, stores the
 * tokens, then caches them. GetLiveTokens loads from the store on demand and refreshes expired
 * tokens, persisting the result. InvalidateToken clears the cache and the store before asking the
 * subclass to revoke. IsSignedIn reads only the cache, so it stays false until tokens are loaded
 * or obtained.
 */
using OneDrive.API.REST;
using OneDrive.Instance.REST;
using Services.Utils.Http;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace OneDrive.Session
{
    public abstract class AccessTokenProvider : IAccessTokenProvider
    {
        readonly OneDriveSettings mPersistentState;
        readonly IOneDriveParams mAppEnvironment;

#pragma warning disable 0649
        LiveTokens mLiveTokens;
#pragma warning restore 0649

        internal AccessTokenProvider(OneDriveSettings persistentState, IOneDriveParams appEnvironment)
        {
            mPersistentState = persistentState;
            mAppEnvironment = appEnvironment;
        }

        Uri IAccessTokenProvider.GetAuthorizationURI(string locale, LiveApiScope[] scopes)
        {
            return _GetAuthorizationURI(locale, scopes);
        }

        async Task<LiveTokens> IAccessTokenProvider.GetLiveTokensFromRedirectURI(Uri redirectUri, CancellationToken cancellationToken)
        {
            // Cleared first so that a failed or cancelled exchange leaves no earlier tokens
            // cached.
            mLiveTokens = null;
            LiveTokens liveTokens = await _GetAccessTokenFromRedirectURI(redirectUri, cancellationToken);
            if (string.IsNullOrEmpty(liveTokens.AccessToken))
            {
                throw new IOException("Invalid 'access_token'.");
            }

            // Stored before the cancellation check, so a late cancellation leaves tokens saved but
            // uncached; the next GetLiveTokens call then loads them.
            await mPersistentState.SetLiveTokensAsync(liveTokens);
            cancellationToken.ThrowIfCancellationRequested();

            mLiveTokens = liveTokens;
            return mLiveTokens;
        }

        async Task<LiveTokens> IAccessTokenProvider.GetLiveTokens(CancellationToken cancellationToken)
        {
            // While the store returns null, the cache stays null, the store is read again on each
            // call, and null is returned.
            if (mLiveTokens == null)
            {
                {
                    LiveTokens liveTokens = await mPersistentState.GetLiveTokensAsync();
                    mLiveTokens = liveTokens;
                }
                cancellationToken.ThrowIfCancellationRequested();
            }

            if (mLiveTokens != null)
            {
                if (mLiveTokens.IsExpired)
                {
                    // Expired tokens without a refresh token are cleared everywhere, and the
                    // caller gets NotAuthorizedException.
                    if (mLiveTokens.RefreshToken == null)
                    {
                        await ((IAccessTokenProvider)this).InvalidateToken();
                        throw new NotAuthorizedException();
                    }
                    {
                        LiveTokens liveTokens = await _RefreshAccessTicket(mLiveTokens, cancellationToken);
                        mLiveTokens = liveTokens;
                    }
                    // As in the redirect path, the refreshed tokens are saved before cancellation
                    // is checked.
                    await mPersistentState.SetLiveTokensAsync(mLiveTokens);
                    cancellationToken.ThrowIfCancellationRequested();
                }
            }
            return mLiveTokens;
        }

        async Task IAccessTokenProvider.InvalidateToken()
        {

#pragma warning disable 0168
            try
            {
#pragma warning restore 0168
                // Taken before Invalidate nulls the field, so the subclass can still revoke the
                // old tokens.
                var oldAccessTicket = mLiveTokens;
                Invalidate();
                if (oldAccessTicket != null)
                {
                    // Any exception here is ignored; the local and stored tokens are already gone.
                    await _InvalidateToken(oldAccessTicket);
                }
            }
            catch (Exception)
            {
            }
        }

        private void Invalidate()
        {
            mLiveTokens = null;
            mPersistentState.ClearLiveTokens();
        }

        bool IAccessTokenProvider.IsSignedIn
        {
            get
            {
                if (mLiveTokens == null)
                {
                    return false;
                }
                return mLiveTokens.AccessToken != null;
            }
        }

        protected string ClientID => mAppEnvironment.ClientID;

        protected string ClientSecret => mAppEnvironment.ClientSecret;

        protected Uri RedirectUri => mAppEnvironment.RedirectUri;

        protected abstract Uri _GetAuthorizationURI(string locale, LiveApiScope[] scopes);

        protected abstract Task<LiveTokens> _RefreshAccessTicket(LiveTokens oldAccessTicket, CancellationToken cancellationToken);

        protected abstract Task<LiveTokens> _GetAccessTokenFromRedirectURI(Uri redirectUri, CancellationToken cancellationToken);

        protected abstract Task _InvalidateToken(LiveTokens accessTicket);


    }
}
