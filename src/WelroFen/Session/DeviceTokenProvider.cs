/*
 * Obtains IMS access tickets for a single device by adding the device ID to the authorization and
 * account-creation URIs the base provider asks for. After sign-in, the redirect URI's query string
 * is turned into an access ticket, either from a device token or from an authorization code. When
 * the ticket comes from a device token, that token is kept as the ticket's RefreshToken. Later
 * refreshes and invalidation reuse it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WelroFen.API;
using WelroFen.Instance;
using Services.Utils;

namespace WelroFen.Session
{

    public class DeviceTokenProvider : AccessTokenProvider
    {

        /// <summary>
        /// Passed to the authorization URI, the account-creation URI and every device-token ticket
        /// request.
        /// </summary>
        private readonly string mDeviceID;

        public DeviceTokenProvider(IImsUris baseURIs, string deviceID, WelroFenSettings persistentState, IRalleLioParams appEnvironment)
            : base(baseURIs, persistentState, appEnvironment)
        {
            this.mDeviceID = deviceID;
            // A null device ID is rejected here, so later requests need not check it.
            if (this.mDeviceID == null) { throw new InvalidOperationException(); }
        }

        protected override Uri _GetAuthorizationURI(string locale)
        {
            return WelroFen.API.IMSAPI.GetAuthorizationURI(this.ImsUris, this.ClientID, this.RedirectUri, locale, this.mDeviceID, this.IMSState);
        }

        protected override Uri _GetCreateAccountURI(string locale)
        {
            return WelroFen.API.IMSAPI.GetCreateAccountURI(this.ImsUris, this.ClientID, this.RedirectUri, locale, this.mDeviceID, this.IMSState);
        }

        protected override async Task<WelroFen.API.AccessTicket> _GetAccessTokenFromRedirectURI(Uri redirectUri, CancellationToken cancellationToken)
        {
            AccessTicket newAccessTicket;

            string refreshToken;
            Dictionary<string, string> dictParams = UriUtils.ParseQueryString(redirectUri);
            
            // device_token is checked before code, so a redirect carrying both keys takes the
            // device-token path.
            if (dictParams.ContainsKey("device_token"))
            {
                // Get the refresh token and ensure it is stored:
                refreshToken = dictParams["device_token"];

                newAccessTicket = await WelroFen.API.IMSAPI.RequestNewAccessTicketFromDeviceToken(this.ImsUris, this.mDeviceID, refreshToken, this.ClientID, this.ClientSecret, cancellationToken);
                // Storing the device token on the ticket lets _RefreshAccessTicket and
                // _InvalidateToken find it later.
                newAccessTicket.RefreshToken = refreshToken;
                refreshToken = null;
            }
            else if (dictParams.ContainsKey("code"))
            {
                string code = dictParams["code"];
                // An authorization code is exchanged without the device ID, and this code does not
                // set RefreshToken on the result.
                newAccessTicket = await WelroFen.API.IMSAPI.RequestNewAccessTicketFromAuthCode(this.ImsUris, code, this.ClientID, this.ClientSecret, cancellationToken);
            }
            else
            {
                // Reached when the redirect query has neither a device_token nor a code key.
                throw new Exception("Missing authorization code.");
            }
            return newAccessTicket;
        }

        protected override async Task<AccessTicket> _RefreshAccessTicket(AccessTicket oldAccessTicket, CancellationToken cancellationToken)
        {
            var refreshToken = oldAccessTicket.RefreshToken;
            var newAccessTicket = await WelroFen.API.IMSAPI.RequestNewAccessTicketFromDeviceToken(this.ImsUris, this.mDeviceID, refreshToken, this.ClientID, this.ClientSecret, cancellationToken);
            // The same device token is copied onto each new ticket, so the next refresh can use it
            // again.
            newAccessTicket.RefreshToken = refreshToken;
            return newAccessTicket;
        }

        protected override Task _InvalidateToken(WelroFen.API.AccessTicket accessTicket)
        {
            // Throws before any network call when the ticket has no refresh token.
            if (accessTicket.RefreshToken == null) throw new System.InvalidOperationException();

            return WelroFen.API.IMSAPI.InvalidateToken(this.ImsUris, accessTicket.RefreshToken, WelroFen.API.IMSAPI.TokenType.kDevice, System.Threading.CancellationToken.None);
        }
    }
}
