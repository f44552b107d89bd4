/*
 * Returns a validated local copy of a file when there is one, otherwise downloads it while a
 * FileProgressView shows progress.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using JalvoZa.Util;
using Windows.Storage;
using Windows.UI.Xaml.Controls;

namespace JalvoZa.Controls
{
	public static class FileProgressViewExt
	{
		public static async Task<StorageFile> DownloadIfNeededAsync(this FileProgressView fileProgressView, Files.IFile file, CancellationToken cancellationToken)
		{
			var localFile = await file.GetValidatedLocalFileAsync(cancellationToken, true);
			if (localFile == null)
			{
				// When offline with no local copy, a network warning is shown and cancellation is
				// thrown instead of returning null.
				if (!Services.Utils.Network.IsAvailable)
				{
					NetworkCallHelper.ShowNetworkWarning(file.FileSourceID);
					throw new OperationCanceledException();
				}
				FileProgressViewModel pm = new FileProgressViewModel(file);
				Windows.UI.Xaml.Visibility backup = fileProgressView.Visibility;
				try
				{
					fileProgressView.DataContext = pm;
					fileProgressView.Visibility = Windows.UI.Xaml.Visibility.Visible;
					localFile = await file.GetFileAsync(cancellationToken, new Progress(pm));
				}
				finally
				{
					// Runs even when the download fails or is cancelled, detaching the model and
					// restoring the earlier visibility.
					fileProgressView.DataContext = null;
					fileProgressView.Visibility = backup;
				}
			}
			return localFile;
		}
	}
}
