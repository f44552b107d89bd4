/*
 * Implements an authorization-code sign-in by overriding the base provider's hooks: it builds the
 * sign-in URI, exchanges the "code" returned on the redirect URI for tokens, refreshes with the
 * ticket's refresh token, and signs out to invalidate. Both the exchange and the refresh go
 * through RequestAccessToken, which reports HTTP 400 failures as NotAuthorizedException.
 */
using OneDrive.API.REST;
using Adobe.Utils;
using Services.Utils.Http;
using OneDrive.Instance;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace OneDrive.Session {

    public class AuthCodeProvider : AccessTokenProvider {

        internal AuthCodeProvider(OneDrive.Instance.REST.OneDriveSettings persistentState, IOneDriveParams appEnvironment) 
            : base(persistentState, appEnvironment)
        {
        }

        protected override Uri _GetAuthorizationURI(String language, LiveApiScope[] scopes) {
            return LiveLogInAPI.GetAuthorizationURI(this.ClientID, this.RedirectUri, language, scopes);
        }

        protected override Task<LiveTokens> _GetAccessTokenFromRedirectURI(Uri redirectUri, CancellationToken cancellationToken)
        {
            String authorizationCode;
            Dictionary<String, String> queryParams = Services.Utils.UriUtils.ParseQueryString(redirectUri);
            // A redirect without a code throws a plain Exception here, outside RequestAccessToken,
            // so it is never turned into NotAuthorizedException.
            if (queryParams.ContainsKey("code")) {
                authorizationCode = queryParams["code"];
            } else {
                throw new Exception("Missing authorization code.");
            }
            // Passing a lambda lets RequestAccessToken start the call inside its try block, so
            // even a synchronous throw from the call is handled there.
            return RequestAccessToken(() => LiveLogInAPI.GetNewAccessTokenAsync(this.ClientID, this.RedirectUri, this.ClientSecret, authorizationCode, cancellationToken));
        }

        protected override Task<LiveTokens> _RefreshAccessTicket(LiveTokens oldAccessTicket, CancellationToken cancellationToken)
        {
            return RequestAccessToken(() => LiveLogInAPI.RefreshTokenAsync(this.ClientID, this.RedirectUri, this.ClientSecret, oldAccessTicket.RefreshToken, cancellationToken));
        }

        private async Task<LiveTokens> RequestAccessToken(Func<Task<LiveTokens>> networkCall)
        {
            try
            {
                return await networkCall();
            }
            catch (Exception e)
            {
                // An existing NotAuthorizedException is rethrown unchanged so that it is not
                // wrapped a second time.
                if (e.IsType<NotAuthorizedException>())
                {
                    throw;
                }

                var httpException = e.Find<HttpException>();

                // A 400 from the token endpoint means the code or refresh token was rejected; any
                // other failure propagates unchanged.
                if (httpException != null && httpException.StatusCode == 400)
                {
                    throw new NotAuthorizedException(e);
                }

                throw;
            }
        }

        protected override async Task _InvalidateToken(LiveTokens accessTicket)
        {
            // Signing out needs the access token, so a ticket without one fails before any network
            // call.
            if (accessTicket.AccessToken == null)
            {
                throw new InvalidOperationException();
            }

            await Task.WhenAll(
                LiveLogInAPI.SignOutAsync(this.ClientID, this.RedirectUri, accessTicket.AccessToken)
                );
        }

    }
}
