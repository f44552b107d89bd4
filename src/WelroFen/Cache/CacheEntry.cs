using System;
using System.Runtime.Serialization;

namespace WelroFen.Cache
{
    /// <summary>
    /// One cached file as the manifest records it: where it lies, how long it is and the ETag
    /// of the server version it holds.
    /// </summary>
    [DataContract]
    internal sealed class CacheEntry
    {
        [DataMember(Order = 1)]
        public CacheID cacheID;

        [DataMember(Order = 2)]
        public string fileSystemPath;

        [DataMember(Order = 3)]
        public ulong fileLength;

        [DataMember(Order = 4)]
        public string eTag;
    }
}
