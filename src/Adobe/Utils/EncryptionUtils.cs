using System;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Security.Cryptography;
using Windows.Security.Cryptography.DataProtection;

namespace Adobe.Utils
{
    /// <summary>
    /// Protects bytes for the current user and carries them as Base64 text.
    /// </summary>
    public static class EncryptionUtils
    {
        private const string kProtectionDescriptor = "LOCAL=user";

        public static async Task<string> Encrypt64Async(byte[] data)
        {
            var provider = new DataProtectionProvider(kProtectionDescriptor);
            var protectedBuffer = await provider.ProtectAsync(CryptographicBuffer.CreateFromByteArray(data));
            return CryptographicBuffer.EncodeToBase64String(protectedBuffer);
        }

        public static async Task<byte[]> Decrypt64Async(string encrypted)
        {
            // Unprotecting needs no descriptor: the protected data names its own.
            var provider = new DataProtectionProvider();
            var buffer = await provider.UnprotectAsync(CryptographicBuffer.DecodeFromBase64String(encrypted));
            return buffer.ToArray();
        }
    }
}
