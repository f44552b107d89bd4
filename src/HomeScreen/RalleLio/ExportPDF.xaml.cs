/*
 * Runs the PDF export workflow as a control hosted by WorkFlow. The static Execute overloads build
 * the control with a callback that captures either a set of file view models or one file.
 * DoWorkFlow then handles sign-in, checks the user's conversion limits, fetches the formats and
 * locales, and awaits the options dialog before calling that callback. The callback turns each
 * source into a conversion file with the chosen extension and queues one export operation per
 * file, each sharing the lazily built error-message map. ExportOptionsHandler turns the options
 * control's Completed event into an awaitable task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Windows.UI.Xaml.Controls;
using Adobe.Files.Background;
using HomeScreen.ViewModel;

namespace HomeScreen.RalleLio
{
    /// <summary>
    /// The meat of the export to PDF process.
    /// 1. Get a list of files to convert from the caller.
    /// 2. Check if user is signed in.
    /// 2a. If not, show the sign in process.
    /// 3. Check that the user is allowed to export and retrieve the available formats and locales.
    /// 4. Prompt the user for file format, OCR language, naming.
    /// 5. Queue the conversions.
    /// </summary>
    public sealed class ExportPDFControl : WorkFlowControl, Windows.UI.Xaml.Markup.IComponentConnector
    {
        /// <summary>
        /// The two overloads differ only in which queueing callback the private constructor stores;
        /// both return WorkFlow's task.
        /// </summary>
        public static System.Threading.Tasks.Task Execute(IEnumerable<FileViewModel> fileModels)
        {
            return WorkFlow.Execute(new ExportPDFControl(fileModels));
        }

        public static System.Threading.Tasks.Task Execute(Files.IFile file)
        {
            return WorkFlow.Execute(new ExportPDFControl(file));
        }

        private ExportPDFControl(IEnumerable<FileViewModel> fileModels) : this()
        {
            // The captured fileModels sequence is not read until DoWorkFlow calls this callback at
            // its very end, after options were chosen.
            mQueueConversions = (welroFen, format, ocrLanguage) => QueueFileModelConversions(fileModels, welroFen, format, ocrLanguage);
        }

        private ExportPDFControl(Files.IFile file) : this()
        {
            mQueueConversions = (welroFen, format, ocrLanguage) => QueueIFileConversion(file, welroFen, format, ocrLanguage);
        }

        /// <summary>
        /// Both entry constructors chain here, so the named elements are loaded before the callback
        /// is stored.
        /// </summary>
        private ExportPDFControl()
        {
            InitializeComponent();
            // Bindings in the XAML resolve against this control's own members.
            DataContext = this;
        }

        /// <summary>
        /// Assigned once per instance by a constructor and receives the instance, the format string
        /// and the OCR language.
        /// </summary>
        readonly Action<WelroFen.Instance.WelroFenInstance, string, string> mQueueConversions;

        protected override async Task DoWorkFlow(CancellationToken cancellationToken)
        {
            var welroFen = await WelroFen.Reader.ReaderWelroFenInstance.GetInstanceAsync(cancellationToken);
            
            //show sign-in if needed
            if (!(await ExportPDFStartUI.ShowIfNeededAsync(welroFen, mWebView, SetProgressVisibility, cancellationToken))) 
            {
                // When ShowIfNeededAsync reports false, the workflow ends without an error and
                // nothing is queued.
                return;
            }
            ShowSubElements(mWebView, mProgress);  //show progress and webview, but not export options
            var session = await welroFen.GetCPDFSessionAsync(cancellationToken);
            var userInfo = session.UserInfo;
            // A session without user info is treated as a failure, not as a quiet exit.
            if (userInfo == null) throw new InvalidOperationException();
            // need to check here in case the user's pricing options have been updated since the last time we
            // checked the cache
            if (!userInfo.ConversionLimits.IsExportPDFAllowed) throw Adobe.Utils.LocalizedException.FromLocalizedString(JalvoZa.LocalizedStrings.IDS_EXPORT_FAILED_FORBIDDEN);

            // Formats and locales are fetched one after the other, and both before the options
            // panel is shown.
            var formats = await session.GetExportPDFFormatsFromServerOnceAsync(cancellationToken);
            var locales = await session.GetExportPDFLocalesFromServerOnceAsync(cancellationToken);
            
            // Only the options panel is left visible, and Init fills it with the server lists
            // before the handler starts listening.
            ShowSubElements(mExportOptions);
            mExportOptions.Init(formats, locales);
            // Awaits the dialog's single Completed result.
            var optionsTuple = await new ExportOptionsHandler(mExportOptions).Task;
            // A cancellation requested while the dialog was open throws here, so nothing is queued
            // even if the user picked options.
            cancellationToken.ThrowIfCancellationRequested();
            // Null means the dialog completed with format, language and name all empty, which is
            // treated as a quiet exit.
            if (optionsTuple == null) return;

            var format = optionsTuple.Item1;
            var ocrLanguage = optionsTuple.Item2;

            // Runs whichever queueing path the constructor chose.
            mQueueConversions(welroFen, format, ocrLanguage);
        }

        static void QueueFileModelConversions(IEnumerable<FileViewModel> fileModels, WelroFen.Instance.WelroFenInstance welroFen, string format, string ocrLanguage)
        {
            // The extension is the format with a leading dot, so "docx" becomes ".docx", while the
            // bare format is passed on unchanged to the operations.
            var ext = "." + format;
            // Select is lazy, so each conversion file is created only when the sequence is
            // enumerated. Each file is built from the model's name, storage source id, parent
            // folder path and file proc.
            QueueConversions(fileModels.Select(f => Adobe.Files.Background.WelroFen.ConversionFileMaker.NewConversionFile(f.FileName, f.GetStorageType().FileSourceID, f.Parent.GetFolderPath(), f.GetFileProc, welroFen, ext)), welroFen, format, ocrLanguage);
        }

        static void QueueIFileConversion(Files.IFile file, WelroFen.Instance.WelroFenInstance welroFen, string format, string ocrLanguage)
        {
            var ext = "." + format;
            // Wrapping the single file in an array lets both entry points share QueueConversions.
            var files = new[] { Adobe.Files.Background.WelroFen.ConversionFileMaker.NewConversionFile(file, welroFen, ext) };
            QueueConversions(files, welroFen, format, ocrLanguage);
        }

        static void QueueConversions(IEnumerable<Adobe.Files.Background.WelroFen.ConversionFile> files, WelroFen.Instance.WelroFenInstance welroFen, string format, string ocrLanguage)
        {
            // Each operation gets the same instance, format, OCR language and error-message map.
            IEnumerable<IBackgroundFileOp> fileOps = files.Select(file => new Adobe.Files.Background.WelroFen.ExportConversionOperation(welroFen, file, format, ocrLanguage, ExportErrorStrings));
            welroFen.Conversions.Queue(fileOps);
        }

        /// <summary>
        /// These overrides tell the workflow base which elements are the web view, the progress
        /// panel and the option elements.
        /// </summary>
        protected override Windows.UI.Xaml.Controls.WebView WebView => mWebView;

        protected override JalvoZa.InProgressPanel Progress => mProgress;

        /// <summary>
        /// Builds a new array on each access, holding only the options panel.
        /// </summary>
        protected override Windows.UI.Xaml.UIElement[] UIElements => new Windows.UI.Xaml.UIElement[] { mExportOptions };

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.WebView mWebView;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::HomeScreen.RalleLio.ExportOptions mExportOptions;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::JalvoZa.InProgressPanel mProgress;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private bool _contentLoaded;

        /// <summary>
        /// The _contentLoaded guard makes repeated calls do nothing. The named fields stay null
        /// until LoadComponent and FindName have run.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///HomeScreen/RalleLio/ExportPDF.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
            mWebView = (global::Windows.UI.Xaml.Controls.WebView)this.FindName("mWebView");
            mExportOptions = (global::HomeScreen.RalleLio.ExportOptions)this.FindName("mExportOptions");
            mProgress = (global::JalvoZa.InProgressPanel)this.FindName("mProgress");
        }

        /// <summary>
        /// Marks the content as loaded, whatever connection id or target is passed.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Connect(int connectionId, object target)
        {
            _contentLoaded = true;
        }

        /// <summary>
        /// Built on first access and then kept in the static field for later calls. It maps export
        /// error codes to localized messages. Several codes share a message: CloudError, Unknown
        /// and Error all map to the generic error, and MissingParameter and ObjectNotFound both map
        /// to file-not-found. Keys use the default comparer, so lookups are case-sensitive.
        /// </summary>
        static Dictionary<string, string> ExportErrorStrings
        {
            get
            {
                if (sExportErrorStrings == null)
                {
                    sExportErrorStrings = new Dictionary<string, string>()
                    {
                        {"QuotaExceeded", JalvoZa.LocalizedStrings.IDS_EXPORT_FAILED_FORBIDDEN},
                        {"CloudError", JalvoZa.LocalizedStrings.IDS_EXPORT_FAILED_ERROR},
                        {"DocumentCorrupted", JalvoZa.LocalizedStrings.IDS_EXPORT_FAILED_DOCUMENT_CORRUPTED},
                        {"PDFIsPortfolio", JalvoZa.LocalizedStrings.IDS_EXPORT_FAILED_PDF_PORTFOLIO},
                        {"PDFNoTables", JalvoZa.LocalizedStrings.IDS_EXPORT_FAILED_PDF_NOTABLES},
                        {"SourceIsEncrypted", JalvoZa.LocalizedStrings.IDS_EXPORT_FAILED_PASSWORD_PROTECTED},
                        {"TimeOut", JalvoZa.LocalizedStrings.IDS_EXPORT_FAILED_TIME_OUT},
                        {"ConversionFailed", JalvoZa.LocalizedStrings.IDS_EXPORT_FAILED_CONVERSIONFAILED},
                        {"PDFIsEncryptedOrForm", JalvoZa.LocalizedStrings.IDS_EXPORT_FAILED_ENCRYPTED_OR_FORM},
                        {"PDFPolicyProtected", JalvoZa.LocalizedStrings.IDS_EXPORT_FAILED_POLICY_PROTECTED},
                        {"StorageLimitExceeded", JalvoZa.LocalizedStrings.IDS_EXPORT_FAILED_STORAGE_QUOTA_EXCEEDED}, 
                        {"Unknown", JalvoZa.LocalizedStrings.IDS_EXPORT_FAILED_ERROR}, // Generic unknown error
                        {"UploadTooLarge", JalvoZa.LocalizedStrings.IDS_EXPORT_FAILED_TOO_LARGE},
                        {"VirusDetected", JalvoZa.LocalizedStrings.IDS_EXPORT_FAILED_VIRUS_DETECTED},
                        {"GeneralFormError", JalvoZa.LocalizedStrings.IDS_EXPORT_FAILED_GENERALFORMERROR},
                        {"PDFIsCertified", JalvoZa.LocalizedStrings.IDS_EXPORT_FAILED_PDFISCERTIFIED},                        
                        {"PDFIsXFAForm", JalvoZa.LocalizedStrings.IDS_EXPORT_FAILED_XFA_FORM},
                        {"Error", JalvoZa.LocalizedStrings.IDS_EXPORT_FAILED_ERROR},
                        {"ExportPDFQuotaExceeded", JalvoZa.LocalizedStrings.IDS_EXPORT_FAILED_QUOTA_EXCEEDED},
                        { "MissingParameter", JalvoZa.LocalizedStrings.IDS_EXPORT_FAILED_FILE_NOT_FOUND },
                        { "ObjectNotFound", JalvoZa.LocalizedStrings.IDS_EXPORT_FAILED_FILE_NOT_FOUND },
                    };
                }
                return sExportErrorStrings;
            }
        }

        static Dictionary<string, string> sExportErrorStrings;
    }

    /// <summary>
    /// Handles connecting to the export options dialog and storing its
    /// results.
    /// </summary>
    sealed class ExportOptionsHandler
    {
        /// <summary>
        /// Subscribes at construction, so the handler must be created before the dialog can
        /// complete.
        /// </summary>
        public ExportOptionsHandler(ExportOptions exportOptions)
        {
            mExportOptions = exportOptions;
            mExportOptions.Completed += OnExportOptionsCompleted;
        }

        void OnExportOptionsCompleted(ExportOptions instance, string format, string ocrLanguage, string exportedFileName)
        {
            // Only the case where all three values are empty yields null; format "docx" with the
            // other two empty still yields a tuple.
            if (string.IsNullOrEmpty(format)
                && string.IsNullOrEmpty(ocrLanguage)
                && string.IsNullOrEmpty(exportedFileName))
            {
                SetResult(null);
            }
            else
            {
                SetResult(new Tuple<string, string, string>(format, ocrLanguage, exportedFileName));
            }
        }

        /// <summary>
        /// Completes once, with either null or the tuple of format, OCR language and exported file
        /// name.
        /// </summary>
        public Task<Tuple<string, string, string>> Task => mResult.Task;

        void SetResult(Tuple<string, string, string> result)
        {
            // Unsubscribing first stops later Completed events from reaching this handler.
            // TrySetResult also ignores any repeat, so only the first result counts.
            mExportOptions.Completed -= OnExportOptionsCompleted;
            mResult.TrySetResult(result);
        }

        readonly ExportOptions mExportOptions;
        readonly TaskCompletionSource<Tuple<string, string, string>> mResult
            = new TaskCompletionSource<Tuple<string, string, string>>();
    }
}
