/*
 * Holds a cache identifier and an optional asset identifier, checked on construction so that the
 * two cannot disagree.
 */
using WelroFen.Cache;
using System;

namespace WelroFen.Files
{
    internal sealed class CacheParams
    {
        public readonly WelroFen.Cache.AssetID AssetID;
        public readonly WelroFen.Cache.CacheID CacheID;

        internal CacheParams(AssetID assetID, Cache.CacheID cacheID)
        {
            if (cacheID == null)
                throw new ArgumentNullException("CacheParams: null cacheID");

            // A null asset ID is allowed; otherwise its value must equal the cache ID's string
            // form.
            if (assetID != null && assetID.Value != cacheID.ToString())
            {
                throw new ArgumentException("CacheParams: mismatched assetID &cacheID");
            }

            this.AssetID = assetID;
            this.CacheID = cacheID;
        }
    }
}
