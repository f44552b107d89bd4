/*
 * Holds the service base addresses parsed from the /base_uris reply and exposes them through the
 * IDexApi, IImsUris and IUserInfoUris interfaces. Each string is converted once in the
 * constructor, and the stored values are readonly afterward.
 */
using System;
using WelroFen.API;
using CPDF.Impl;

namespace CPDF
{
    public class CPDFBaseURI : IDexApi, IImsUris, IUserInfoUris
    {
        private readonly Uri mIMS;
        private readonly Uri mUsers;
        private readonly Uri mPrefs;
        private readonly Uri mAPI;
        private readonly Uri mIpSetup;
        private readonly Uri mWelroFen;


        internal CPDFBaseURI(CPDFBaseURISerialized serialized)
        {
            mIMS = ToUri(serialized.IMS);
            mUsers = ToUri(serialized.Users);
            mPrefs = ToUri(serialized.Prefs);
            mAPI = ToUri(serialized.API);
            mIpSetup = ToUri(serialized.IpSetup);
            mWelroFen = ToUri(serialized.WelroFen);
        }

        public Uri IMS { get { return mIMS; } }

        public Uri Users { get { return mUsers; } }

        public Uri Prefs { get { return mPrefs; } }

        public Uri API {  get { return mAPI; } }

        public Uri IpSetup {  get { return mIpSetup; } }

        public Uri WelroFen { get { return mWelroFen; } }

        /// <summary>
        /// Returns null for null, empty or whitespace strings, and for any string the Uri
        /// constructor rejects, such as a relative path like "foo/bar". Because of this, any
        /// property may be null.
        /// </summary>
        private static Uri ToUri(string strUri)
        {
            if (!string.IsNullOrWhiteSpace(strUri))
            {
                try
                {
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
