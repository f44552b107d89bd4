/*
 * Builds the requests for an OAuth 2.0 authorization-code flow against the Live sign-in host.
 * GetAuthorizationURI produces the URL the user opens. GetNewAccessTokenAsync exchanges the
 * returned code for tokens, and RefreshTokenAsync later trades a refresh token for new ones. The
 * sign-out methods call the logout endpoint and ignore any failure, and one of them also clears
 * cookies stored for the host. Every request starts from kLiveSignIn and sets its parameters
 * through the call's Properties.
 */
using Services.Utils;
using Services.Utils.Http;
using OAuth;
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Windows.Web.Http;
using Windows.Web.Http.Filters;

namespace OneDrive.API.REST
{
    public static class LiveLogInAPI
    {
        /// <summary>
        /// Base address for every endpoint here, and the host whose cookies DeleteAllCookies
        /// removes.
        /// </summary>
        static readonly Uri kLiveSignIn = new Uri("https://login.live.com");

        public static Uri GetAuthorizationURI(string clientID, Uri redirectUri, string locale, LiveApiScope[] scopes)
        {
            StringBuilder builder = new StringBuilder();

            // Joins scope names with single spaces, so {kSignin, kOfflineAccess} becomes
            // "wl.signin wl.offline_access".
            for (int i = 0; i < scopes.Length; i++)
            {
                var scope = scopes[i];
                if (i > 0)
                {
                    builder.Append(" ");  
                }
                switch (scope)
                {
                    case LiveApiScope.kSignin:
                        builder.Append("wl.signin");
                        break;
                    case LiveApiScope.kBasic:
                        builder.Append("wl.basic");
                        break;
                    case LiveApiScope.kSkydriveUpdate:
                        builder.Append("wl.skydrive_update");
                        break;
                    case LiveApiScope.kOfflineAccess:
                        builder.Append("wl.offline_access");
                        break;
                    // An enum value with no mapped name rejects the whole request instead of
                    // dropping that scope.
                    default:
                        throw new ArgumentException("GetAuthorizationURI");
                }
            }
			
            string scopeStr = builder.ToString();
            
            // An empty scopes array arrives here as an empty string and is rejected.
            if (string.IsNullOrWhiteSpace(scopeStr))
            {
                throw new ArgumentException("GetAuthorizationURI");
            }

            // No request is sent; the call only serves to build the returned URI from the
            // properties set below.
            var call = new HttpGet(kLiveSignIn, "oauth20_authorize.srf", false);

            call.Properties["client_id"] = clientID;
            call.Properties["scope"] = scopeStr;
            call.Properties["redirect_uri"] = redirectUri.AbsoluteUri;
            // Asks for an authorization code, which GetNewAccessTokenAsync later exchanges for
            // tokens.
            call.Properties["response_type"] = "code";
            call.Properties["locale"] = locale;
            call.Properties["display"]="touch";

            return call.URI;
        }

        public static Task SignOutAsync(string clientID, Uri redirectUri, string accessToken)
        {
            // Delegates to the variant that leaves cookies in place.
            return SignOutAsync1(clientID, redirectUri, accessToken);
        }

        public static async Task SignOutAsync1(string clientID, Uri redirectUri, string accessToken)
        {
            var call = new HttpGet(kLiveSignIn, "oauth20_logout.srf", false);

            call.Properties["client_id"] = clientID;
            call.Properties["redirect_uri"] = redirectUri.AbsoluteUri;
            call.Properties["suppress_redirects"] = "true";
            call.ResponseFilter = ErrorResponseParser.Filter;
            // Any failure while sending or reading is swallowed, so sign-out never throws to its
            // caller.
            try
            {
                await call.ReadResponseAsStringAsync();
            }
            catch (Exception)
            {
                // this usually mean error in parsing the response (i.e. redirect information is thrown in the result)
            }
        }

        public static async Task SignOutAsync2(string clientID, Uri redirectUri, string accessToken)
        {
            var call = new HttpGet(kLiveSignIn, "oauth20_logout.srf", false);

			call.Properties["client_id"] = clientID;
            call.Properties["redirect_uri"] = new Uri(redirectUri, "signoff").AbsoluteUri;
			call.ResponseFilter = ErrorResponseParser.Filter;
			try
			{
                try
                {
				    await call.ReadResponseAsStringAsync();
                }
                catch (Exception)
                {
                    // this usually mean error in parsing the response (i.e. redirect information is thrown in the result)
                }
			}
			finally
			{
			    // Runs whether or not the logout request succeeded.
			    LiveLogInAPI.DeleteAllCookies();
			}
		}

        public static void DeleteAllCookies()
        {
            try
            {
                // The filter is created only to reach its cookie manager.
                HttpBaseProtocolFilter filter = new HttpBaseProtocolFilter();
                HttpCookieManager cookieManager = filter.CookieManager;
                // Removes only the cookies that apply to the sign-in host.
                HttpCookieCollection collection = cookieManager.GetCookies(kLiveSignIn);
                foreach (HttpCookie cookie in collection)
                {
                    cookieManager.DeleteCookie(cookie);
                }
            }
            catch (Exception)
            {
                // We failed to delete cookies, but we don't want to crash the app over that
            }
        }

		/// <summary>
		/// Exchanges the code from GetAuthorizationURI's redirect for tokens. Under OAuth 2.0 the
		/// redirect_uri must match the one used in that authorization request.
		/// </summary>
		public static async Task<LiveTokens> GetNewAccessTokenAsync(string clientID, Uri redirectUri, string clientSecret, string authorizationCode, CancellationToken cancellationToken)
        {
            var call = new HttpPostUrlEncoded(kLiveSignIn, "oauth20_token.srf");

            call.Properties["client_id"] = clientID;
            call.Properties["redirect_uri"] = redirectUri.AbsoluteUri;
            call.Properties["client_secret"] = clientSecret;
            call.Properties["grant_type"] = "authorization_code";
            call.Properties["code"] = authorizationCode;
            call.ResponseFilter = ErrorResponseParser.Filter;

            // Unlike sign-out, failures here reach the caller.
            return await call.ReadResponseAsJSONAsync<LiveTokens>(cancellationToken);
        }

		/// <summary>
		/// Uses the refresh_token grant to get new tokens without user interaction, with the same
		/// endpoint and client fields as the code exchange.
		/// </summary>
		public static async Task<LiveTokens> RefreshTokenAsync(string clientID, Uri redirectUri, string clientSecret, string refreshToken, CancellationToken cancellationToken)
        {
            var call = new HttpPostUrlEncoded(kLiveSignIn, "oauth20_token.srf");

            call.Properties["client_id"] = clientID;
            call.Properties["redirect_uri"] = redirectUri.AbsoluteUri;
            call.Properties["client_secret"] = clientSecret;
            call.Properties["grant_type"] = "refresh_token";
            call.Properties["refresh_token"] = refreshToken;
            call.ResponseFilter = ErrorResponseParser.Filter;

            return await call.ReadResponseAsJSONAsync<LiveTokens>(cancellationToken);
        }
    }
}
