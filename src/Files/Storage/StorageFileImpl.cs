using System;
using System.Threading;
using System.Threading.Tasks;
using Adobe.Utils;
using Adobe.Utils.Net;
using Adobe.Utils.Files;
using Windows.Storage;
using Windows.Storage.FileProperties;
using Windows.Storage.Search;

namespace Files.Storage
{
	internal class StorageFileImpl : IFile, IFolderItem
	{
		public static async Task<StorageFileImpl> Create(StorageFile file, string fileSourceID, FileDeletedDelegate deletedProc, bool skipInitialization = false)
		{
			var ret = new StorageFileImpl(file, fileSourceID, deletedProc);
			if (!skipInitialization)
				await ret.RefreshAsync();
			return ret;
		}
		
		private StorageFileImpl(StorageFile file, string fileSourceID, FileDeletedDelegate deletedProc)
		{
			mFile = file;
			mFileSourceID = fileSourceID;
			string path = mFile.Path;
			// A blank path is stored as null so callers need only test for null.
			mPath = (string.IsNullOrWhiteSpace(path))?(null):(path);
			mDeletedProc = deletedProc;
		}
		
		#region IFolderItem
		
		public StorageFile File
		{
			get { return mFile; }
		}
		
		public async Task RefreshAsync()
		{
			mBasicProperties = await mFile.GetBasicPropertiesAsync();
		}

		/// <summary>
		/// The name of this file
		/// </summary>
		string IFolderItem.FileName
		{
			get { return mFile.Name; }
		}

		/// <summary>
		/// The date and time this file was last modified.
		/// </summary>
		DateTime? IFolderItem.Modified
		{
			// Stays null until the first refresh, which Create skips when skipInitialization is
			// true.
			get { return (mBasicProperties == null)?((DateTime?)null):(mBasicProperties.DateModified.DateTime); }
		}

		/// <summary>
		/// The date and time this file was originally created.
		/// </summary>
		DateTime? IFolderItem.CreationDate
		{
			get { return mFile.DateCreated.DateTime; }
		}

		/// <summary>
		/// The current path of this file. Can be null.
		/// </summary>
		string IFolderItem.Path
		{
			get { return mPath; }
		}

		/// <summary>
		/// The file source.
		/// </summary>
		string IFolderItem.FileSourceID
		{
			get { return mFileSourceID; }
		}

		/// <summary>
		/// Delete the file.
		/// </summary>
		/// <returns>The awaitable Task.</returns>
		async Task IFolderItem.DeleteAsync()
		{
			try
			{
				await mFile.DeleteAsync(StorageDeleteOption.PermanentDelete);

				if (mDeletedProc != null)
				{
					mDeletedProc(this);
					// Clearing the callback means the owner is told once at most, even if delete
					// is called again on this wrapper.
					mDeletedProc = null;
				}
			}
			catch(Exception e)
			{
				// Every failure, including one thrown by the callback after the file is gone,
				// comes out as a localized delete error carrying the file name and the original
				// exception.
				throw LocalizedException.FromIdWithFormatting("IDS_FILE_DELETE_ERROR_STR", "%s", mFile.Name, e);
			}
		}

		#endregion
		#region IFile
		
		/// <summary>
		/// The file size
		/// </summary>
		/// <returns>The file size.</returns>
		ulong IFile.Size
		{
			// Reads 0 until the details have been refreshed, even for a non-empty file.
			get { return (mBasicProperties == null)?((UInt64)0):(mBasicProperties.Size); }
		}
		
		/// <summary>
		/// The file's Mime Type.
		/// </summary>
		/// <returns>The file's Mime Type.</returns>
		string IFile.MimeType
		{
			get { return null; }
		}
		
		/// <summary>
		/// Gets a local file to be passed to other subsystem (eg: MediaPlayer, EPub, etc)
		/// </summary>
		/// <param name="token">Cancellation token.</param>
		/// <returns>The local file.</returns>
		Task<StorageFile> IFile.GetFileAsync(CancellationToken token, IProgress<DownloadProgressValue> downloadProgress)
		{
			// send a dummy 100%-complete notice.
			if (downloadProgress != null)
			{
				// The report is posted to the UI thread rather than made inline, so the caller
				// gets the file back before its progress handler sees completion.
				UIThread.PostToUIThread(
					() =>
					{
						UInt64 length = (mBasicProperties == null)?((UInt64)0):(mBasicProperties.Size);
						// Size is read when the posted action runs, not when the call was made, so
						// a refresh in between changes the reported length; before any refresh
						// both counts are 0.
						DownloadProgressValue val = new DownloadProgressValue
						{
							progress = 1f,
							bytesRead = length,
							length = length,
							complete = true,
						};
						downloadProgress.Report(val);
					});
			}
			return Task.FromResult<StorageFile>(mFile);
		}
		
		/// <summary>
		/// Download a file if it is not already local.
		/// </summary>
		/// <param name="cancellationToken">Cancellation token.</param>
		/// <returns>Awaitable Future.</returns>
		Task<StorageFile> IFile.GetLocalFileAsync(CancellationToken cancellationToken)
		{
			return Task.FromResult<StorageFile>(mFile);
		}
		
		/// <summary>
		/// Download a file if it is not already local (or if the local file size doesn't match).
		/// </summary>
		/// <param name="cancellationToken">Cancellation token.</param>
		/// <param name="assumeValidOnError">If true, assume the file is valid if an error occurs while getting its size. If false, invalidate the file if an error occurs while getting its size.</param>
		/// <returns>File.</returns>
		Task<StorageFile> IFile.GetValidatedLocalFileAsync(CancellationToken cancellationToken, bool assumeValidOnError)
		{
			return Task.FromResult<StorageFile>(mFile);
		}
		
		/// <summary>
		/// A file has changed.
		/// </summary>
		/// <param name="cancellationToken">Cancellation token.</param>
		async Task IFile.FileChanged(CancellationToken cancellationToken)
		{
			mBasicProperties = await mFile.GetBasicPropertiesAsync();
		}
		
		#endregion

		public override bool Equals(object other)
		{
			if (this == other)
				return true;

			StorageFileImpl sfi = other as StorageFileImpl;
			if (sfi == null)
				return false;

			// Equality compares the underlying files, not the wrappers, so two wrappers over the
			// same file are equal whatever their source ID or delete callback.
			return mFile.SameFile(sfi.mFile);
		}

		public override int GetHashCode()
		{
			// Built from the same name and path that equality compares, so equal wrappers share a
			// hash.
			return mFile.Name.GetHashCode() ^ mFile.Path.GetHashCode();
		}

		public delegate void FileDeletedDelegate(StorageFileImpl file);
		
		private readonly StorageFile mFile;
		private readonly string mFileSourceID;
		private readonly string mPath;
		private FileDeletedDelegate mDeletedProc;
		private BasicProperties mBasicProperties = null;
	}
}
