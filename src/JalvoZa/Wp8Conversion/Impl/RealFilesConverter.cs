using System;
using System.Threading.Tasks;
using Windows.Storage;
using Adobe.Utils.Files;
using Adobe;
using Files.Internal;

namespace JalvoZa.Wp8Conversion.Impl
{
    /// <summary>
    /// Implements the WP8.1 conversion of user files
    /// </summary>
    static class RealFilesConverter
    {
        /// <summary>
        /// Converts the files
        /// </summary>
        /// <returns>The result of moving the user files</returns>
        public static async Task<FileConversionResult> Convert(System.Threading.CancellationToken cancellationToken)
        {
            // 1. Delete unneeded caches and log files
            await DeleteUnneededFiles(cancellationToken);

            // 2. Move the user files
            return await MoveUserFiles(cancellationToken);
        }

        /// <summary>
        /// Moves all the user files, recording those that could not be moved and those that were renamed
        /// </summary>
        /// <returns>The renamed and failed files</returns>
        static async Task<FileConversionResult> MoveUserFiles(System.Threading.CancellationToken cancellationToken)
        {
            FileConversionResult retVal = new FileConversionResult();
            try
            {
                var oldRoot = await ApplicationData.Current.LocalFolder.SafeGetFolderAsync("ARRoot");
                cancellationToken.ThrowIfCancellationRequested();

                // With no old folder there is nothing to convert, and the empty result is still
                // flushed by the finally block.
                if (oldRoot == null)
                    return retVal;

                var newRoot = await InternalStorage.Instance.GetUserFilesFolderAsync(true);
                cancellationToken.ThrowIfCancellationRequested();

                var filesInOld = await oldRoot.GetFilesAsync();
                cancellationToken.ThrowIfCancellationRequested();
                var filesInNew = await newRoot.GetFilesAsync();
                cancellationToken.ThrowIfCancellationRequested();

                // Move the user files - set the result accordingly
                foreach (StorageFile file in filesInOld)
                {
                    await MoveOneFile(file, newRoot, retVal, cancellationToken);
                }

                // The folder is listed again because files that failed to move are still there; it
                // is deleted only when every file left it.
                filesInOld = await oldRoot.GetFilesAsync();
                cancellationToken.ThrowIfCancellationRequested();
                if (filesInOld.Count == 0)
                {
                    // If we have moved all the files, delete the root folder
                    await oldRoot.SafeDeleteAsync();
                    cancellationToken.ThrowIfCancellationRequested();
                }
            }
            finally
            {
                // Flush runs on every exit, including cancellation and errors, so the renames and
                // failures recorded so far are kept.
                retVal.Flush();
            }

            return retVal;
        }

        /// <summary>
        /// Moves a single file to the new root folder
        /// </summary>
        /// <param name="file">The file to move</param>
        /// <param name="userFilesRoot">The new root folder</param>
        private static async Task MoveOneFile(StorageFile file, StorageFolder userFilesRoot, FileConversionResult result, System.Threading.CancellationToken cancellationToken)
        {
            string oldName = file.Name;
            try
            {
                // GenerateUniqueName lets a name collision in the new folder become a rename
                // instead of a failure; the new name is then read back from the moved file.
                await file.MoveAsync(userFilesRoot, file.Name, NameCollisionOption.GenerateUniqueName);
                // After MoveAsync the StorageFile reflects its new location, so a changed Name is
                // the only sign that a collision forced a rename.
                if (file.Name != oldName)
                    result.AddRenamedFile(oldName, file.Name);
            }
            catch (Exception)
            {
                // Any failure is recorded and swallowed so that one unmovable file does not stop
                // the rest from moving.
                result.AddFailedFile(file.Name);
                // Cannot move it
            }

            // Cancellation is checked only after the outcome of this file is recorded, so a moved
            // file is never left out of the result.
            cancellationToken.ThrowIfCancellationRequested();
        }

        /// <summary>
        /// Deletes old unneeded files and folders, whatever they are
        /// </summary>
        static async Task DeleteUnneededFiles(System.Threading.CancellationToken cancellationToken)
        {
            try
            {
                var lf = ApplicationData.Current.LocalFolder;
                // The deletions do not depend on each other, so they run concurrently; a name that
                // is not present is skipped.
                await Task.WhenAll(DeleteOneFile(lf, "AppMeasurementOfflineCacheFile"), DeleteOneFile(lf, "FileOpenDB.sdf"), DeleteOneFile(lf, "Flow.txt"), DeleteOneFile(lf, "PerfTest.txt"), DeleteOneFolder(lf, "Cache"));
                cancellationToken.ThrowIfCancellationRequested();
            }
            catch (OperationCanceledException)
            {
                // Cancellation is rethrown so the caller stops, while any other deletion error is
                // ignored and the move still runs.
                throw;
            }
            catch (Exception )
            {
                // No problem if it does not delete !
            }
        }

        static async Task DeleteOneFile(StorageFolder folder, string name)
        {
            var file = await folder.SafeGetFileAsync(name);
            if (file != null)
                await file.SafeDeleteAsync();
        }

        static async Task DeleteOneFolder(StorageFolder folder, string name)
        {
            var subfolder = await folder.SafeGetFolderAsync(name);
            if (subfolder != null)
                await subfolder.SafeDeleteAsync();
        }
    }
}
