using System.Threading.Tasks;
using Windows.Security.ExchangeActiveSyncProvisioning;
using Windows.System.Profile;

namespace Adobe.Utils
{
    /// <summary>
    /// Device details for the device-info report: model and maker from the device information,
    /// and the OS version as "major.minor.build.revision".
    /// </summary>
    internal static class WindowsSystemInformation
    {
        public static Task<string> GetDeviceModelAsync()
        {
            return Task.Run(() => new EasClientDeviceInformation().SystemProductName);
        }

        public static Task<string> GetDeviceManufacturerAsync()
        {
            return Task.Run(() => new EasClientDeviceInformation().SystemManufacturer);
        }

        /// <summary>
        /// The device family version is one number holding four 16-bit parts, highest first.
        /// </summary>
        public static Task<string> GetWindowsVersionAsync()
        {
            return Task.Run(() =>
            {
                ulong version = ulong.Parse(AnalyticsInfo.VersionInfo.DeviceFamilyVersion);
                return string.Format("{0}.{1}.{2}.{3}",
                    (version >> 48) & 0xFFFF, (version >> 32) & 0xFFFF, (version >> 16) & 0xFFFF, version & 0xFFFF);
            });
        }
    }
}
