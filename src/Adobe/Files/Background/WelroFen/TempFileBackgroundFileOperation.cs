using WelroFen;
using System;
using System.Threading;
using System.Threading.Tasks;
using Files;
using WelroFen.Files;
using Adobe.Files.Background.WelroFen;
using WelroFen.Instance;

namespace Adobe.Files.Background.WelroFen {
	/// <summary>
	/// Class with all the functions and values used by a background task to start a conversion.
	/// </summary>
	internal abstract class TempFileBackgroundFileOperation : BackgroundFileOperation {
		ITempFileConversionSource mConversionSource = null;
		//--------------------------------------------------------------------
		// function definitions
		//--------------------------------------------------------------------

		protected TempFileBackgroundFileOperation(WelroFenInstance welroFen, ConversionFile conversionFile)
			: base(welroFen, conversionFile) {
		}

		protected override async Task<string> DoUpload(WelroFenInstance welroFen, CancellationToken cancellationToken) {
			var source = await GetConversionSource(cancellationToken);

			return await source.Upload(welroFen, cancellationToken);
		}

		async Task<ITempFileConversionSource> GetConversionSource(CancellationToken cancellationToken) {
			// The source is built once and reused by later uploads until CleanUpIntermediateFiles
			// clears it.
			if (null == mConversionSource) {
				var file = await GetIFile(cancellationToken);

				var hUploadedFile = file as WelroFenFile;

				// A WelroFenFile gets a ServerConversionSource; any other file is wrapped as a
				// LocalConversionSource.
				mConversionSource = (null == hUploadedFile) ? (ITempFileConversionSource)new LocalConversionSource(file) : new ServerConversionSource(hUploadedFile);
			}

			return mConversionSource;
		}

		protected override void CleanUpIntermediateFiles() {
			if (null != mConversionSource) {
				mConversionSource.DeleteTempFile();

				// Clearing the field means DeleteTempFile runs at most once per source, and the
				// next GetConversionSource call builds a new one.
				mConversionSource = null;
			}
		}
	}
}
