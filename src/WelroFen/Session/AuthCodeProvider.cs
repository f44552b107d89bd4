/*
 * Implements an authorization-code sign-in flow on top of AccessTokenProvider. It builds sign-in
 * and account-creation URIs from the client ID, redirect URI, locale and state, then takes the
 * "code" query value from the redirect and exchanges it, with the client secret, for an access
 * ticket. Refreshing sends the old ticket's refresh token, and invalidation revokes both tokens in
 * parallel.
 */
using WelroFen.API;
using WelroFen.Instance;
using Services.Utils;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Windows.Storage;

namespace WelroFen.Session
{
    public class AuthCodeProvider : AccessTokenProvider
    {
        public AuthCodeProvider(IImsUris baseURIs, WelroFenSettings persistentState, IRalleLioParams appEnvironment)
            : base(baseURIs, persistentState, appEnvironment)
        {
        }

        protected override Uri _GetAuthorizationURI(string locale)
        {
            return IMSAPI.GetAuthorizationURI(ImsUris, ClientID, RedirectUri, locale, null, IMSState);
        }
        
        protected override Uri _GetCreateAccountURI(string locale)
        {
            return IMSAPI.GetCreateAccountURI(ImsUris, ClientID, RedirectUri, locale, null, IMSState);
        }

        protected override Task<AccessTicket> _GetAccessTokenFromRedirectURI(Uri redirectUri, CancellationToken cancellationToken)
        {
            string authCode;

            Dictionary<string, string> kvPairs = UriUtils.ParseQueryString(redirectUri);

            // A redirect without a "code" parameter throws instead of producing a ticket.
            if (kvPairs.ContainsKey("code"))
            {
                authCode = kvPairs["code"];
            }
            else
            {
                throw new Exception("Missing authorization code.");
            }

            return IMSAPI.RequestNewAccessTicketFromAuthCode(ImsUris, authCode, ClientID, ClientSecret, cancellationToken);
        }

        protected override Task<AccessTicket> _RefreshAccessTicket(AccessTicket oldAccessTicket, CancellationToken cancellationToken)
        {
            return IMSAPI.RefreshAccessTicketFromRefreshToken(ImsUris, oldAccessTicket.RefreshToken, ClientID, ClientSecret, cancellationToken);
        }

        protected override Task _InvalidateToken(AccessTicket accessTicket)
        {
            // Both tokens must be present; if either is missing, this throws before any request is
            // sent, so neither token is revoked.
            if (accessTicket.AccessToken == null || accessTicket.RefreshToken == null)
            {
                throw new InvalidOperationException();
            }

            // Both revocations use CancellationToken.None, so they cannot be cancelled. The
            // returned task completes once both finish and faults if either fails.
            return Task.WhenAll(IMSAPI.InvalidateToken(ImsUris, accessTicket.AccessToken, IMSAPI.TokenType.kAccess, CancellationToken.None),
                                IMSAPI.InvalidateToken(ImsUris, accessTicket.RefreshToken, IMSAPI.TokenType.kRefresh, CancellationToken.None));
        }
    }
}
