/*
 * OneDrive sign-in contract. It builds an authorization URI for a locale and set of scopes, turns
 * the redirect URI into tokens, fetches current tokens, invalidates them, and reports whether the
 * user is signed in.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using OneDrive.API.REST;

namespace OneDrive.Session {
    public interface IAccessTokenProvider {
        Uri GetAuthorizationURI(string locale, LiveApiScope[] scopes);
        Task<LiveTokens> GetLiveTokensFromRedirectURI(Uri redirectUri, CancellationToken cancellationToken);
        Task<LiveTokens> GetLiveTokens(CancellationToken cancellationToken);
        Task InvalidateToken();
        Boolean IsSignedIn { get; }
    }
}
