/*
 * Builds the request URIs and HTTP calls for the IMS endpoints under baseUri.IMS: sign-in and
 * account-creation URIs, token requests, jump-token lookup and token invalidation. The two URI
 * builders share _GetAccountHttpCall and only read back its URI, so nothing is sent for them.
 * Every other public method sends one POST and awaits the reply. The three token methods post to
 * the same ims/token/v1 path with ErrorResponseParser.Filter as response filter, read the reply as
 * an AccessTicket and differ only in their grant fields.
 */
using System;
using System.Threading.Tasks;
using System.Runtime.Serialization;
using System.Threading;
using Services.Utils;
using Services.Utils.Http;
using Windows.Web.Http;
using Windows.Data.Json;

namespace WelroFen.API
{
    public static class IMSAPI
    {
        public static Uri GetAuthorizationURI(IImsUris baseUri, string clientID, Uri redirectUri, string locale, string deviceID, string state)
        {
            // The call is never sent here; only its URI, carrying the properties set by the
            // helper, is returned.
            return _GetAccountHttpCall(baseUri, clientID, redirectUri, locale, deviceID, state).URI;
        }

        public static Uri GetCreateAccountURI(IImsUris baseUri, string clientID, Uri redirectUri, string locale, string deviceID, string state)
        {
            HttpCall call = _GetAccountHttpCall(baseUri, clientID, redirectUri, locale, deviceID, state);
            // Same properties as GetAuthorizationURI plus idp_flow=create_account, set on the call
            // before its URI is read.
            call.Properties["idp_flow"] = "create_account";
            return call.URI;
        }

        /// <summary>
        /// client_id, scope, redirect_uri and locale are always set, and redirectUri must not be
        /// null since its AbsoluteUri is read. state is added only when non-null. A non-null
        /// deviceID adds both response_type=device and device_id; with a null deviceID no
        /// response_type is set at all.
        /// </summary>
        private static HttpCall _GetAccountHttpCall(IImsUris baseUri, string clientID, Uri redirectUri, string locale, string deviceID, string state)
        {
            HttpCall retval = new WelroFenGet(baseUri.IMS, null, null, "ims/authorize/v1");
            retval.Properties["client_id"] = clientID;
            retval.Properties["scope"] = "AdobeID,openid,skybox";
            retval.Properties["redirect_uri"] = redirectUri.AbsoluteUri;
            retval.Properties["locale"] = locale;
            if (state != null)
            {
                retval.Properties["state"] = state;
            }
            if (deviceID != null)
            {
                retval.Properties["response_type"] = "device";
                retval.Properties["device_id"] = deviceID;
            }
            return retval;
        }

        /// <summary>
        /// Exchanges an authorization code using the OAuth-style authorization_code grant, with the
        /// client secret in the url-encoded body.
        /// </summary>
        public static async Task<AccessTicket> RequestNewAccessTicketFromAuthCode(IImsUris baseUri,
            string authorizationCode, string clientID, string clientSecret, CancellationToken? cancellationToken = null)
        {
            HttpPostUrlEncoded call =
                new HttpPostUrlEncoded(baseUri.IMS, "ims/token/v1")
                {
                    Properties = { { "grant_type", "authorization_code" }, { "code", authorizationCode }, { "client_id", clientID }, { "client_secret", clientSecret } },
                    ResponseFilter = ErrorResponseParser.Filter
                };
            return await call.ReadResponseAsJSONAsync<AccessTicket>(cancellationToken);
        }

        /// <summary>
        /// Same endpoint and reply type as the code exchange, but with the refresh_token grant.
        /// </summary>
        public static async Task<AccessTicket> RefreshAccessTicketFromRefreshToken(IImsUris baseUri,
            string refreshToken, string clientID, string clientSecret, CancellationToken? cancellationToken = null)
        {
            HttpPostUrlEncoded call =
                new HttpPostUrlEncoded(baseUri.IMS, "ims/token/v1")
                {
                    Properties = { { "grant_type", "refresh_token" }, { "refresh_token", refreshToken }, { "client_id", clientID }, { "client_secret", clientSecret } },
                    ResponseFilter = ErrorResponseParser.Filter
                };
            return await call.ReadResponseAsJSONAsync<AccessTicket>(cancellationToken);
        }

        /// <summary>
        /// Same endpoint again with grant_type=device, sending both the device ID and its token.
        /// </summary>
        public static async Task<AccessTicket> RequestNewAccessTicketFromDeviceToken(IImsUris baseUri,
            string deviceID, string deviceToken, string clientID, string clientSecret, CancellationToken? cancellationToken = null)
        {
            var call = new HttpPostUrlEncoded(baseUri.IMS, "ims/token/v1")
            {
                Properties =
                {
                    { "grant_type", "device" }, 
                    {"device_id", deviceID }, 
                    {"device_token", deviceToken },
                    { "client_id", clientID }, 
                    { "client_secret", clientSecret }
                },
                ResponseFilter = ErrorResponseParser.Filter
            };
            return await call.ReadResponseAsJSONAsync<AccessTicket>(cancellationToken);
        }

        /// <summary>
        /// Reply shape of the jump-token call; only the jump field is read.
        /// </summary>
        [DataContract]
        private class JumpUri
        {
            [DataMember(Name = "jump")]
            public string Jump { get; set; }
        }

        /// <summary>
        /// Multipart POST authorised by the bearer access token, carrying target_client_id and
        /// target_redirect_uri sections. A missing jump value makes the Uri constructor throw
        /// ArgumentNullException, and a relative one throws UriFormatException.
        /// </summary>
        public static async Task<Uri> GetJumpTokenURI(IImsUris baseUri, string accessToken,
            string apiClientIdHeader, string targetClientId, Uri targetUri, CancellationToken? cancellationToken = null)
        {
            HttpPostMultiPart request = new HttpPostMultiPart(baseUri.IMS, "ims/jumptoken/v1", "form-data", false) 
            { 
                Headers = 
                { 
                    { "x-api-client-id", apiClientIdHeader },
                    { "Authorization", "Bearer " + accessToken }, 
                    { "Accept", "application/vnd.adobe.skybox+json;version=1" },
                },
                ResponseFilter=ErrorResponseParser.Filter
            };
            AddFormDataSection(request, "target_client_id", targetClientId);
            AddFormDataSection(request, "target_redirect_uri", targetUri.AbsoluteUri);
            JumpUri jumpUriObj = await request.ReadResponseAsJSONAsync<JumpUri>(cancellationToken);
            return new Uri(jumpUriObj.Jump);
        }

        /// <summary>
        /// The content-disposition name set on the returned section is what keys each value in the
        /// form.
        /// </summary>
        private static void AddFormDataSection(HttpPostMultiPart request, string paramName, string paramValue)
        {
            request.AddStringSection(paramValue, "application/vnd.adobe.skybox+json;version=1", "form-data")
                .Headers.ContentDisposition.Name = paramName;
        }

        /// <summary>
        /// Numbered from 1, so default(TokenType), which is 0, is not a member and InvalidateToken
        /// rejects it.
        /// </summary>
        public enum TokenType { kDevice = 1, kRefresh = 2, kAccess = 3 };

        public static async Task InvalidateToken(IImsUris baseURIs, string token, TokenType tokenType, CancellationToken? cancellationToken = null)
        {
            string URL = "ims/invalidate_token/v1";
            var call = new HttpPostUrlEncoded(baseURIs.IMS, URL);
            string tokenTypeParam;
            switch (tokenType)
            {
                case TokenType.kDevice:
                    tokenTypeParam = "device_token";
                    break;
                case TokenType.kRefresh:
                    tokenTypeParam = "refresh_token";
                    break;
                case TokenType.kAccess:
                    tokenTypeParam = "access_token";
                    break;
                default:
                    // Reached only for values cast outside the three members, e.g. (TokenType)0 or
                    // (TokenType)4.
                    throw new InvalidOperationException();
            }
            call.Properties["token_type"] = tokenTypeParam;
            call.Properties["token"] = token;
            call.Properties["cascading"] = "all";
            // No response filter is set on this call, so the status is checked by hand. Only 200
            // counts as success, and any other code, including other 2xx codes, becomes the
            // exception built by ErrorResponseParser.MakeException.
            HttpResponseMessage response = await call.ReadRawResponseAsync(cancellationToken);
            if (response.StatusCode != HttpStatusCode.Ok)
            {
                throw await ErrorResponseParser.MakeException(response);
            }
        }
    }
}
