/*
 * Uploads a set of file view models through the reader instance. DoWorkFlow signs the user in,
 * wraps each model as a ConversionFile with a null extension argument, and queues one
 * UploadConversionOperation per file.
 */
using Files;
using System;
using System.Threading.Tasks;
using System.Threading;
using WelroFen;
using WelroFen.Instance;
using WelroFen.Reader;
using Adobe.Utils;
using Services.Utils.OAuth;
using Windows.UI.Xaml.Controls;
using JalvoZa;
using System.Linq;
using Adobe.Files.Background;
using System.Collections.Generic;
using Adobe.Files.Background.WelroFen;
using HomeScreen.ViewModel;

namespace HomeScreen.RalleLio
{
	public sealed partial class RalleLioUploadControl : WorkFlowControl
	{
		/// <summary>
		/// Stored by the constructor and enumerated only in DoWorkFlow, after sign-in has
		/// succeeded.
		/// </summary>
		IEnumerable<FileViewModel> mFileModels;

		public static Task Execute(IEnumerable<FileViewModel> fileModels)
		{
			return WorkFlow.Execute(new RalleLioUploadControl(fileModels));
		}

		private RalleLioUploadControl(IEnumerable<FileViewModel> fileModels)
		{
			InitializeComponent();
			this.DataContext = this;
			this.mFileModels = fileModels;
		}

		protected override async Task DoWorkFlow(CancellationToken uiToken)
		{
			var welroFen = await ReaderWelroFenInstance.GetInstanceAsync(uiToken);
			await WelroFenSignIn.SignInAsync(welroFen, mWebView, uiToken, new SignInProgressHelper(SetProgressVisibility, mWebView));
			// Sign-in can return without the instance being signed in. The workflow fails here
			// rather than queueing uploads.
			if (!welroFen.SignedIn)
				throw new InvalidOperationException();
			// The create-PDF flow passes ".pdf" in the last argument, but this one passes null. No
			// supported-format check is made before queueing.
			QueueConversions(this.mFileModels.Select(f => ConversionFileMaker.NewConversionFile(f.FileName, f.GetStorageType().FileSourceID, f.Parent.GetFolderPath(), f.GetFileProc, welroFen, null)), welroFen);
		}

		protected override Windows.UI.Xaml.Controls.WebView WebView
		{
			get { return this.mWebView; }
		}

		protected override InProgressPanel Progress
		{
			get { return this.mProgress; }
		}

		private static void QueueConversions(IEnumerable<ConversionFile> files, WelroFenInstance welroFen)
		{
			var ops = files.Select(file => new UploadConversionOperation(welroFen, file));
			welroFen.Conversions.Queue(ops);
		}
	}
}
