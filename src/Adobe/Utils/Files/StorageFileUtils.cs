using System;
using System.IO;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Streams;

namespace Adobe.Utils.Files
{
    internal static class StorageFileUtils
    {
        public static async Task CopyFileAsync(this StorageFile srcFile, StorageFile destFile)
        {
            // Read-only sources take the stream path so the copy does not carry the read-only
            // attribute; other files use a plain replacing copy.
            if (!srcFile.IsReadOnlyFile())
            {
                await srcFile.CopyAndReplaceAsync(destFile);
                return;
            }

            // The destination is opened for writing and emptied before it is overwritten, so no
            // bytes past the new length remain.
            using (IInputStream sourceStream = await srcFile.OpenSequentialReadAsync())
            using (IRandomAccessStream destStream = await destFile.OpenAsync(FileAccessMode.ReadWrite))
            {
                destStream.Size = 0;
                await RandomAccessStream.CopyAsync(sourceStream, destStream);
            }
        }

        /// <summary>
        /// True when the file carries the read-only attribute.
        /// </summary>
        public static bool IsReadOnlyFile(this StorageFile file)
        {
            return file.Attributes.HasFlag(Windows.Storage.FileAttributes.ReadOnly);
        }

        /// <summary>
        /// Gets a storage file from its path async, but returns null in case of exception. 
        /// </summary>
        /// <param name="filePath">The full path of the file we want to fetch.</param>
        /// <returns>The StorageFile if it exists, null if it doesn't exist or there was an exception.</returns>
        public static async Task<StorageFile> SafeGetFileAsync(string filePath)
        {
            try
            {
                return await StorageFile.GetFileFromPathAsync(filePath);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns true only when the file was found and deleted; a missing file or any failure
        /// gives false rather than an exception.
        /// </summary>
        public static async Task<bool> SafeDeleteAsync(string filePath)
        {
            try
            {
                var file = await StorageFileUtils.SafeGetFileAsync(filePath);
                if (file != null)
                {
                    await file.DeleteAsync();
                    return true;
                }

            }
            catch
            {
                // Doesn't matter if it doesn't exists, we just wanted it to be deleted.
            }

            return false;
        }
    }
}
