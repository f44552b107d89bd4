/*
 * Adds a delete call on ICacheStorage that awaits the deletion and discards any exception it
 * throws, so callers never see a failure.
 */
using System;
using System.Threading.Tasks;

namespace Files
{
    public static class CacheStorageExtensions
    {
        public static async Task SafeDeleteFileAsync(this ICacheStorage cacheStorage, string[] folderPath, string fileName)
        {
            try
            {
                await cacheStorage.DeleteFileAsync(folderPath, fileName);
            }
            catch
            {
            }
        }
    }
}
