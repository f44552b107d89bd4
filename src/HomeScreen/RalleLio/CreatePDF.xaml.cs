/*
 * Runs the create-PDF workflow for either a set of file view models or a single file. A static
 * Execute builds the control, and the chosen constructor captures the sources in a delegate;
 * WorkFlow.Execute then drives DoWorkFlow. DoWorkFlow gets the reader instance, shows the start UI
 * if needed, checks that the session's user may create PDFs, fetches the supported formats and
 * then calls the delegate. That delegate turns the sources into .pdf ConversionFile objects,
 * rejects the batch on any unsupported extension, and queues one CreateConversionOperation per
 * file.
 */
using System;
using System.Threading.Tasks;
using System.Threading;
using System.Collections.Generic;
using Services.Utils.OAuth;
using WelroFen.Reader;
using WelroFen.Instance;
using System.Linq;
using Adobe.Utils;
using CPDF;
using Adobe.Files.Background.WelroFen;
using Adobe.Files.Background;
using JalvoZa;
using HomeScreen.ViewModel;

namespace HomeScreen.RalleLio
{
	public sealed partial class CreatePDFControl : WorkFlowControl
	{
		/// <summary>
		/// Exactly one of the private constructors sets this, so DoWorkFlow can queue work whether
		/// it started from view models or a single IFile. It runs only once the formats are known.
		/// </summary>
		readonly Action<WelroFenInstance, CreatePDFFormats> mQueueConversions;

		public static Task Execute(IEnumerable<FileViewModel> files)
		{
			return WorkFlow.Execute(new CreatePDFControl(files));
		}

		public static Task Execute(Files.IFile file)
		{
			return WorkFlow.Execute(new CreatePDFControl(file));
		}

		private CreatePDFControl(IEnumerable<FileViewModel> files)
			: this()
		{
			this.mQueueConversions = (welroFen, formats) => QueueFileModelConversions(files, welroFen, formats);
		}

		private CreatePDFControl(Files.IFile file)
			: this()
		{
			this.mQueueConversions = (welroFen, formats) => QueueIFileConversion(file, welroFen, formats);
		}

		/// <summary>
		/// Both constructors chain to this shared setup. Setting DataContext to the control itself
		/// lets its XAML bind to the control's own members.
		/// </summary>
		private CreatePDFControl()
		{
			InitializeComponent();
			this.DataContext = this;
		}

		protected override async Task DoWorkFlow(CancellationToken cancellationToken)
		{
			var welroFen = await ReaderWelroFenInstance.GetInstanceAsync(cancellationToken);
			// If this returns false, nothing is fetched or queued and the workflow ends without an
			// error.
			if (await CreatePDFStartUI.ShowIfNeededAsync(welroFen, this.mWebView, SetProgressVisibility, cancellationToken))
			{
				// Progress shows only around the server calls. The finally block hides it even
				// when the user check throws or the token is cancelled.
				SetProgressVisibility(true);
				CreatePDFFormats formats;
				try
				{
					var session = await welroFen.GetCPDFSessionAsync(cancellationToken);
					var info = session.UserInfo;
					// A session without user info can't be checked against its limits, so it is
					// treated as an error.
					if (info == null)
						throw new InvalidOperationException();
					if(!info.ConversionLimits.IsCreatePDFAllowed)
						throw LocalizedException.FromLocalizedString(LocalizedStrings.IDS_CREATE_FAILED_FORBIDDEN);
					formats = await session.GetCreatePDFFormatsFromServerOnceAsync(cancellationToken);
				}
				finally
				{
					SetProgressVisibility(false);
				}
				// This call sits outside the try, after progress is hidden, so an unsupported-type
				// exception from it reaches the caller unchanged.
				this.mQueueConversions(welroFen, formats);
			}
		}

		protected override Windows.UI.Xaml.Controls.WebView WebView
		{
			get { return this.mWebView; }
		}

		protected override InProgressPanel Progress
		{
			get { return this.mProgress; }
		}

		private static void QueueFileModelConversions(IEnumerable<FileViewModel> fileModels, WelroFenInstance welroFen, CreatePDFFormats formats)
		{
			QueueConversions(fileModels.Select(f => ConversionFileMaker.NewConversionFile(f.FileName, f.GetStorageType().FileSourceID, f.Parent.GetFolderPath(), f.GetFileProc, welroFen, ".pdf")), welroFen, formats);
		}

		private static void QueueIFileConversion(Files.IFile file, WelroFenInstance welroFen, CreatePDFFormats formats)
		{
			QueueConversions(new ConversionFile[] { ConversionFileMaker.NewConversionFile(file, welroFen, ".pdf") }, welroFen, formats);
		}

		private static void QueueConversions(IEnumerable<ConversionFile> files, WelroFenInstance welroFen, CreatePDFFormats formats)
		{
			// Every file is checked before any operation is built, so one unsupported extension
			// rejects the whole batch and nothing is queued.
			foreach (var file in files)
			{
				if (!formats.ContainsExtensionForFilename(file.OriginalFileName))
					throw LocalizedException.FromLocalizedString(LocalizedStrings.IDS_CREATE_FAILED_UNSUPPORTED_TYPE);
			}
			// Every operation gets the same error-table instance.
			var ops = files.Select(file => new CreateConversionOperation(welroFen, file, CreateErrorStrings));
			welroFen.Conversions.Queue(ops);
		}

		/// <summary>
		/// Filled on the first read of CreateErrorStrings and reused afterwards.
		/// </summary>
		static Dictionary<string, string> sCreateErrorStrings;
		private static Dictionary<string, string> CreateErrorStrings
		{
			get
			{
				// Keys must match the server's code strings exactly, because the default string
				// comparer is case-sensitive. CloudError, ConversionFailed, Unknown and Error all
				// share the generic failure message. MissingParameter and ObjectNotFound both map
				// to file-not-found.
				if (sCreateErrorStrings == null)
					sCreateErrorStrings = new Dictionary<string, string>() {
						{ "QuotaExceeded", LocalizedStrings.IDS_CREATE_FAILED_FORBIDDEN },
						{ "CloudError", LocalizedStrings.IDS_CREATE_FAILED_ERROR },
						{ "DocumentCorrupted", LocalizedStrings.IDS_CREATE_FAILED_DOCUMENT_CORRUPTED },
						{ "SourceIsEncrypted", LocalizedStrings.IDS_CREATE_FAILED_PASSWORD_PROTECTED },
						{ "TimeOut", LocalizedStrings.IDS_CREATE_FAILED_TIME_OUT },
						{ "ConversionFailed", LocalizedStrings.IDS_CREATE_FAILED_ERROR },
						{ "PDFPolicyProtected", LocalizedStrings.IDS_CREATE_FAILED_POLICY_PROTECTED },
						{ "StorageLimitExceeded", LocalizedStrings.IDS_CREATE_FAILED_STORAGE_QUOTA_EXCEEDED },
						{ "Unknown", LocalizedStrings.IDS_CREATE_FAILED_ERROR },
						{ "UploadTooLarge", LocalizedStrings.IDS_CREATE_FAILED_TOO_LARGE },
						{ "VirusDetected", LocalizedStrings.IDS_CREATE_FAILED_VIRUS_DETECTED },
						{ "Error", LocalizedStrings.IDS_CREATE_FAILED_ERROR },
						{ "UnsupportedType", LocalizedStrings.IDS_CREATE_FAILED_UNSUPPORTED_TYPE },
						{ "CreatePDFQuotaExceeded", LocalizedStrings.IDS_CREATE_FAILED_QUOTA_EXCEEDED },
						{ "MissingParameter", LocalizedStrings.IDS_CREATE_FAILED_FILE_NOT_FOUND},
						{ "ObjectNotFound", LocalizedStrings.IDS_CREATE_FAILED_FILE_NOT_FOUND},

					};
				return sCreateErrorStrings;
			}
		}
	}
}
