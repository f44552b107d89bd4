/*
 * Finds a writable removable-storage root by taking the first folder under the removable devices
 * known folder and rejecting it if marked read-only; IsPresentAsync reduces that lookup to a bool,
 * and failures become null or false.
 */
using System;
using System.Threading.Tasks;
using Windows.Storage;

namespace Files.SDCard
{
    internal static class SDCardUtil
    {
        public static async Task<bool> IsPresentAsync()
        {
            try
            {
                var root = await GetPhysicalRootAsync();
                return root != null;
            }
            catch
            {
                return false;
            }
        }

        public static async Task<StorageFolder> GetPhysicalRootAsync()
        {
            try
            {
                var removable = await KnownFolders.RemovableDevices.GetFoldersAsync();
                // Only the first removable device is checked; an empty list gives null, which
                // IsSDCardValid rejects.
                var root = removable.Count > 0 ? removable[0] : null;
                return IsSDCardValid(root) ? root : null;
            }
            catch
            {
                return null;
            }
        }

        private static bool IsSDCardValid(StorageFolder sdCardRoot)
        {
            try
            {
                // A set ReadOnly attribute bit makes the card count as absent.
                return sdCardRoot != null && (sdCardRoot.Attributes & Windows.Storage.FileAttributes.ReadOnly) == 0;
            }
            catch
            { }

            return false;
        }
    }
}
