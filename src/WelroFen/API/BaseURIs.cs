using System;
using System.Linq;
using WelroFen.Serialize;

namespace WelroFen.API
{
    /// <summary>
    /// Base addresses of the service, parsed once when built and read-only after that.
    /// </summary>
    public sealed class BaseURIs : IDexApi, IImsUris, IUserInfoUris
    {
        /// <summary>
        /// Each address is parsed on its own, so one bad entry leaves only that property null and
        /// the others still usable.
        /// </summary>
        internal BaseURIs(BaseURISerialized serialized)
        {
            mIMS = ToUri(serialized.IMS);
            mUsers = ToUri(serialized.Users);
            mPrefs = ToUri(serialized.Prefs);
            mDownload = ToUri(serialized.Download);
            mRendition = ToUri(serialized.Rendition);
            mAPI= ToUri(serialized.API);
            mUpload = ToUri(serialized.Upload);
            mSendAPI = ToUri(serialized.SendAPI);
        }

        /// <summary>
        /// Any of these can be null when the service left the entry empty or sent text that does
        /// not parse as an absolute URI.
        /// </summary>
        private readonly Uri mIMS, mUsers, mPrefs, mDownload, mRendition, mAPI, mUpload, mSendAPI;

        /// <summary>
        /// Returns the base URI to be used in the endpoints associated with the ims protocol 
        /// </summary>
        public Uri IMS { get { return mIMS; } }
        /// <summary>
        /// Returns the base URI to be used in the endpoints associated with the users protocol.
        /// </summary>
        public Uri Users { get { return mUsers; } }
        /// <summary>
        /// Returns the base URI to be used in the endpoints associated with the prefs protocol.
        /// </summary>
        public Uri Prefs { get { return mPrefs; } }
        /// <summary>
        /// Returns the base URI used for downloading assets.
        /// </summary>
        public Uri Download { get { return mDownload; } }
        /// <summary>
        /// Returns the endpoint for renditions of assets
        /// </summary>
        public Uri Rendition { get { return mRendition; } }
        /// <summary>
        /// Returns uri to be used for low-level API calls.
        /// </summary>
        public Uri API { get { return mAPI; } }
        /// <summary>
        /// Returns the endpoint to be used in uploading source files.
        /// </summary>
        public Uri Upload { get { return mUpload; } }
        /// <summary>
        /// export to client URL retrieved from the service or null if the service does not support the capability.
        /// </summary>
        public Uri SendAPI { get { return mSendAPI; } }

        /// <summary>
        /// Returns null for null, empty or whitespace input, and for any text the Uri constructor
        /// rejects, so parse errors never reach callers.
        /// </summary>
        private static Uri ToUri(String strUri)
        {
            if (!String.IsNullOrWhiteSpace(strUri))
            {
                try
                {
                    // Relative paths such as "/api" throw here and end up as null, since this
                    // constructor needs an absolute URI.
                    return new Uri(strUri);
                }
                catch
                {
                }
            }
            
            return null;
        }
    }
}
