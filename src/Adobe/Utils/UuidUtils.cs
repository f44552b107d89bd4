using Windows.Security.Cryptography;
using Windows.Security.Cryptography.Core;
using Windows.System.Profile;

namespace Adobe.Utils
{
    public static class UuidUtils
    {
        /// <summary>
        /// An ID that stays the same for this app on this device: a hash of the app's hardware
        /// token, as hex text.
        /// </summary>
        public static string GetUniqueID()
        {
            var token = HardwareIdentification.GetPackageSpecificToken(null);
            var hash = HashAlgorithmProvider.OpenAlgorithm(HashAlgorithmNames.Md5).HashData(token.Id);
            return CryptographicBuffer.EncodeToHexString(hash);
        }
    }
}
