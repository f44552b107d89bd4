/*
 * Extends StorageFile with four separate helpers: copying a .NET stream into a file with optional
 * progress reporting, finding the parent folder from the file's path, reading basic properties
 * with any failure turned into null, and comparing two files by name and path.
 */
using System;
using System.IO;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.Foundation;

namespace Adobe.Utils.Files
{
    internal static class StorageFileExtensions
    {
        private const int BUFFER_SIZE = 32768;

        public static async Task<UInt64> CopyFromStream(this StorageFile destFile, Stream srcStream, IProgress<UInt64> progress = null)
        {
            UInt64 bytesCopied = 0;

            using (IRandomAccessStream destStream = await destFile.OpenAsync(FileAccessMode.ReadWrite))
            using (IOutputStream destOutStream = destStream.GetOutputStreamAt(0))
            {
                // Truncating first means that a source shorter than the old file leaves no stale
                // bytes after the copied data.
                destStream.Size = 0;
                // The buffer size was selected by the MSDN article: http://msdn.microsoft.com/en-us/library/windows/apps/jj570940.aspx
                byte[] buffer = new byte[BUFFER_SIZE];
                int bytesRead;

                // The loop ends when ReadAsync returns 0. An empty source copies nothing and
                // returns 0.
                while ((bytesRead = await srcStream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                {
                    // Only the filled part of the buffer is written, because a read may return
                    // fewer than 32768 bytes.
                    await destOutStream.WriteAsync(buffer.AsBuffer(0, bytesRead));
                    bytesCopied += (UInt32)bytesRead;
                    // Progress gets the running total. A 40000-byte source reports 32768, then
                    // 40000.
                    if (progress != null)
                        progress.Report(bytesCopied);
                }

                buffer = null;
            }

            return bytesCopied;
        }

        public static async Task<StorageFolder> GetParentAsync(this StorageFile file)
        {
            return await StorageFolder.GetFolderFromPathAsync(Path.GetDirectoryName(file.Path));
        }

        public static async Task<Windows.Storage.FileProperties.BasicProperties> SafeGetBasicPropertiesAsync(this StorageFile file)
        {
            try
            {
                return await file.GetBasicPropertiesAsync();
            }
            catch (Exception)
            {
                // Any failure gives null, so callers must check the result.
                return null;
            }
        }

        public static bool SameFile(this StorageFile thisFile, StorageFile thatFile)
        {
            if (thatFile == null)
                return false;

            // A null Name or Path on this file never matches, even if the other file's is also
            // null.
            if (thisFile.Name == null || thisFile.Name != thatFile.Name)
                return false;

            if (thisFile.Path == null || thisFile.Path != thatFile.Path)
                return false;

            return true;
        }
    }
}
