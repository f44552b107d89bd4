/*
 * Describes one conversion input: the source file name, a delegate that fetches the source file on
 * demand with a cancellation token, the destination folder and the result name chosen for it. All
 * fields are set once in the constructor, and GetIFile invokes the delegate on every call.
 */
using System.Threading;
using System.Threading.Tasks;
using Files;

namespace Adobe.Files.Background.WelroFen
{
	internal sealed class ConversionFile
	{
		private readonly string mOriginalFileName;
		private readonly GetFileDelegate mGetIFile;
		private readonly global::WelroFen.Files.WelroFenFolder mDestFolder;
		private readonly string mExpectedFileName;

		public ConversionFile(string originalFileName,
			GetFileDelegate fileProc,
			global::WelroFen.Files.WelroFenFolder destFolder,
			string expectedFileName)
		{
			mOriginalFileName = originalFileName;
			mGetIFile = fileProc;
			mDestFolder = destFolder;
			mExpectedFileName = expectedFileName;
		}

		public string OriginalFileName
		{
			get { return mOriginalFileName; }
		}

		public global::WelroFen.Files.WelroFenFolder DestFolder
		{
			get { return mDestFolder; }
		}

		public string ExpectedFileName
		{
			get { return mExpectedFileName; }
		}

		public Task<IFile> GetIFile(CancellationToken cancellationToken)
		{
			return mGetIFile(cancellationToken);
		}
	}
}
