/*
 * Builds conversion inputs by choosing the destination folder under the WelroFen root and a result
 * name not yet used there. The caller passes either a source ID with a folder path and a fetch
 * delegate, or an existing file. For an existing file, its own folder is reused and the delegate
 * simply returns that file.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using WelroFen.Files;
using WelroFen.Instance;
using Files;

namespace Adobe.Files.Background.WelroFen
{
	internal static class ConversionFileMaker
	{
		public static ConversionFile NewConversionFile(string originalFileName,
			string fileSourceID, string[] parentFolderPath,
			GetFileDelegate fileProc, WelroFenInstance welroFen, string ext = null)
		{
			// Only sources from the WelroFen file system keep their folder path; any other source
			// writes into the root folder.
			var folderPath = fileSourceID == "WelroFenFileSystem" ? parentFolderPath : new string[0];
			var info = GetResultFileInfo(welroFen, folderPath, originalFileName, ext);
			return new ConversionFile(originalFileName, fileProc, info.Item1, info.Item2);
		}

		public static ConversionFile NewConversionFile(global::Files.IFile file, WelroFenInstance welroFen, string ext = null)
		{
			var welroFenFile = file as WelroFenFile;
			// A file outside the WelroFen file system writes into the root folder.
			var folderPath = welroFenFile != null ? welroFenFile.FolderPath : new string[0];
			var info = GetResultFileInfo(welroFen, folderPath, file.FileName, ext);
			GetFileDelegate fileProc = t => Task.FromResult(file);
			return new ConversionFile(file.FileName, fileProc, info.Item1, info.Item2);
		}

		private static Tuple<WelroFenFolder, string> GetResultFileInfo(WelroFenInstance welroFen, string[] folderPath,
			string fileName, string ext)
		{
			var welroFenFileSystem = welroFen.UserFilesContainer as WelroFenFileSystem;
			var destFolder = (WelroFenFolder)welroFenFileSystem.RootFolder.FindFolder(folderPath);

			if (ext != null)
			{
				// Example: "photo.jpg" with ext "pdf" becomes "photo.pdf".
				fileName = Path.ChangeExtension(fileName, ext);
			}

			var localName = GetUniqueName(destFolder, welroFen.Conversions, fileName);
			return new Tuple<WelroFenFolder, string>(destFolder, localName);
		}

		private static string GetUniqueName(IFolder folder, BackgroundFileOpList conversions, string fileName)
		{
			try
			{
				var unique = new WelroFenUniqueName();
				foreach (var file in folder.Files)
				{
					unique.AddExistingFileName(file.FileName);
				}

				// Names claimed by waiting, running or completed conversions into the same folder
				// count as taken, so two conversions started together do not pick the same name.
				foreach (BackgroundFileOpRecord op in conversions)
				{
					switch (op.State)
					{
						case BackgroundFileOpState.kWaiting:
						case BackgroundFileOpState.kExecuting:
						case BackgroundFileOpState.kComplete:
							if (op.DestFolder.SameItem(folder))
							{
								unique.AddExistingFileName(op.ResultName);
							}
							break;
					}
				}

				return unique.GetUniqueName(fileName);
			}
			catch (Exception)
			{
				// Any failure while gathering names falls back to the unchanged file name.
				return fileName;
			}
		}
	}
}
