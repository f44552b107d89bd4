/*
 * Supplies the client ID, client secret and redirect URI that the shared OneDriveInstance is
 * constructed with.
 */
using OneDrive.Session;
using System;

namespace OneDrive.Reader
{
    /// <summary>
    /// MobileReader implementation of IOneDriveParams.
    /// </summary>
    public class ReaderOneDriveParams : IOneDriveParams
    {
        private const string kClientID = "YOUR_CLIENT_ID";
        private const string kClientSecret = "YOUR_CLIENT_SECRET";

        public const string kRedirectUri = "https://mobile.example/path/";
        private Uri mRedirectUri;

        public string ClientID => kClientID;
        public string ClientSecret => kClientSecret;
        public Uri RedirectUri
        {
            get 
            {
                // The URI is parsed on first read and then cached. If kRedirectUri were not a
                // valid absolute URI, the UriFormatException would surface here rather than when
                // the object is constructed.
                if (mRedirectUri == null)
                {
                    mRedirectUri = new Uri(kRedirectUri);
                }
                return mRedirectUri;
            }
        }
    }
}
