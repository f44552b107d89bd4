/*
 * Holds a file operation's resulting file name and the reason it was renamed, both fixed at
 * construction.
 */
using Files;

namespace Adobe.Files.Background.WelroFen
{
	internal sealed class FileOpResult
	{
		public FileOpResult(string fileName, string assetID, RenameReason renameReason)
		{
			FileName = fileName;
			RenameReason = renameReason;
		}

		public string FileName { get; private set; }
		public RenameReason RenameReason { get; private set; }
	}
}
