using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Streams;
using Files;
using Files.External;
using Windows.Storage.Pickers;
using System.IO;
using Adobe.Utils.Files;
using ARComponentDll;

namespace JalvoZa
{
    internal static class FileCopy
    {
        // Asks the user for a destination with the system save picker, copies the iFile there and returns the copy
        public static async Task<IFile> SystemCopyIFileAsync(IFile iFile,
            bool useLocalFile,
			CancellationToken cancellationToken)
        {
            StorageFile destFile = null;
            StorageFile srcFile;

            if (useLocalFile)
            {
                srcFile = await iFile.GetLocalFileAsync(cancellationToken);

                // A missing local copy is an error here rather than a null result, which callers
                // read as the user cancelling.
                if (srcFile == null)
				    throw new InvalidOperationException();
            }
            else
            {
                srcFile = await iFile.GetFileAsync(cancellationToken);
            }

			// The source stream stays open only while the picker is shown; it is released before
			// the copy so the copy can read the file.
			using (FileLock lck = await FileLock.GetLockAsync(srcFile))
			{
				destFile = await SystemFileSavePicker.ShowAsync(iFile.FileName);
			}
				
			// Cancellation is checked only after the picker closes and the lock is released, so a
			// request made while the picker is open still stops the copy, and no lock is left held
			// when this throws.
			cancellationToken.ThrowIfCancellationRequested();

            if (destFile != null)
            {
                await srcFile.CopyFileAsync(destFile);
                return await ExternalLocalFileSource.Instance.FromStorageFile(destFile, cancellationToken);
            }

            // Null means the user dismissed the picker without choosing a destination.
            return null;
        }

        /// <summary>
        /// This method will show a SaveAs dialog for the iFile, keeping the local file locked while the dialog is in use
        /// </summary>
        /// <param name="srcIFile">The IFile which will be save as</param>
        /// <param name="useLocalFile">means that the file was not in a private file system</param>
        public static async Task<IFile> CopyIFileAsync(
			IFile srcIFile,
            bool useLocalFile,
            CancellationToken cancellationToken,
			SaveAsDialogControl.SwitchToUpdatedTemporaryFileDelegate SwitchToUpdatedTemporaryFile = null)
        {
            if (useLocalFile)
            {
                var srcFile = await srcIFile.GetLocalFileAsync(cancellationToken);

				// The lock covers the whole dialog, including any switch to an updated temporary
				// file, and is released when the dialog task completes or throws.
				return await FileLock.WhileLocked(srcFile, async () => 
                                                         await SaveAsDialog.ShowSaveAsDialogAsync(
															 srcIFile, 
															 useLocalFile, 
															 cancellationToken, 
															 SwitchToUpdatedTemporaryFile));
			}

            // With no local file there is nothing to lock, and the switch delegate is not passed
            // on, so the dialog gets null.
            return await SaveAsDialog.ShowSaveAsDialogAsync(
				srcIFile, 
				useLocalFile, 
				cancellationToken, 
				null);
        }
    }

	/// <summary>
	/// Holds a file open for read/write while a dialog runs; disposing it releases the file.
	/// </summary>
	internal sealed class FileLock : IDisposable
	{
		#region Properties
		private IRandomAccessStream mStream;
        #endregion

        #region Open & Close
        /// <summary>
        /// You should always open locks through the GetLockAsync method as it handles the null file case.
        /// </summary>
        /// <param name="stream">Stream held open for the lock, or null</param>
        private FileLock(IRandomAccessStream stream)
        {
			mStream = stream;
        }
        /// <summary>
        /// Get a FileLock for the specified file.  Holds no stream if the file is null or read-only.
        /// </summary>
        /// <param name="file">File to lock</param>
        /// <returns>A FileLock for the specified file.</returns>
        public static async Task<FileLock> GetLockAsync(StorageFile file)
        {
            // Open file with read/write access if it is writable, otherwise hold nothing.
            if (file != null)
            {
                // A read-only file cannot be opened for writing, so the lock holds no stream and
                // the file is not locked.
                if (file.IsReadOnlyFile())
                {
                    return new FileLock(null);
                }
                else
                {
                    // The open read/write stream is what holds the lock; it stays open until
                    // Dispose.
                    return new FileLock(await file.OpenAsync(FileAccessMode.ReadWrite));
                }
            }
            else
            {
                return new FileLock(null);
            }
        }
        public void Dispose()
        {
			if (mStream != null)
			{
				mStream.Dispose();
				// Clearing the field makes a second Dispose do nothing.
				mStream = null;
			}
        }
        #endregion

        #region Operation on locked file
        /// <summary>
        /// This will lock a file and run a user procedure on the file.
        /// </summary>
        /// <typeparam name="T">Return type for the user proc.</typeparam>
        /// <param name="srcFile">File to lock for the duration of the proc.</param>
        /// <param name="proc">User proc to generate a return value.</param>
        /// <returns>A value of type T generated by the user proc.</returns>
        public static async Task<T> WhileLocked<T>(StorageFile srcFile, Func<Task<T>> proc)
        {
            using (FileLock lck = await FileLock.GetLockAsync(srcFile))
            {
                return await proc();
            }
        }
		#endregion
	}
}
