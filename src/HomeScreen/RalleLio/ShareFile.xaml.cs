/*
 * Shares files as a public cloud link. DoWorkFlow gets a service instance, signs in through the
 * web view, shows a confirmation screen and waits for the share or cancel tap. On share, it runs
 * the delegate chosen by the constructor, which feeds file getters into Share. Share fetches each
 * file in turn, uploads any that are not already cloud files, and creates one public parcel record
 * for all of them. It then passes the resulting link to a LinkSharer, awaits its task and disposes
 * it. While each file is handled, UIFileName holds its name and raises a change for ProgressLabel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Files;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

using JalvoZa;

using Adobe.Utils;

using WelroFen.API;
using WelroFen.Files;
using WelroFen.Instance;
using WelroFen.Reader;

using HomeScreen.ViewModel;

using Services.Utils.OAuth;

namespace HomeScreen.RalleLio
{
    public sealed partial class ShareFileControl : WorkFlowControl
    {
        public ShareFileControl(IEnumerable<FileViewModel> fileModels)
            : this(fileModels.Count())
        {
            // The sequence is counted here to pick singular or plural wording, and enumerated
            // again when sharing runs.
            mShareDelegate = (welroFen, cancellationToken) => ShareFromFileModel(fileModels, welroFen, cancellationToken);
        }

        public ShareFileControl(IFile file)
            : this(1)
        {
            mShareDelegate = (welroFen, cancellationToken) => ShareFromIFile(file, welroFen, cancellationToken);
        }

        private ShareFileControl(int fileCount)
        {
            this.InitializeComponent();
            // Any count other than one, including zero, selects the plural authorization text.
            mMultipleFiles = (fileCount != 1);
            // The XAML bindings read the localized text properties from the control itself.
            DataContext = this;
        }

        private delegate Task ShareFileDelegate(WelroFenInstance welroFen, CancellationToken cancellationToken);

        protected async override Task DoWorkFlow(CancellationToken cancellationToken)
        {
            var welroFen = await ReaderWelroFenInstance.GetInstanceAsync(cancellationToken);
            await WelroFenSignIn.SignInAsync(welroFen, mWebView, cancellationToken, new SignInProgressHelper(SetProgressVisibility, mWebView));
            // Sign-in can return without a signed-in session, and sharing is not attempted then.
            if (!welroFen.SignedIn)
            {
                throw new System.InvalidOperationException();
            }
            ShowSubElements(mConfirmation);
            var confirmationhandler = new ConfirmationScreenHandler(mShareButton, mCancelButton);
            // The task yields false on a cancel tap, and the workflow then ends without uploading
            // or creating a link.
            if (await confirmationhandler.Task)
            {
                ShowSubElements(mProgress);
                await mShareDelegate(welroFen, cancellationToken);
            }
        }

        private Task ShareFromFileModel(IEnumerable<FileViewModel> fileModel, WelroFenInstance welroFen, CancellationToken cancellationToken)
        {
            var fileProcs = fileModel.Select(f => f.GetFileProc);
            return Share(fileProcs, welroFen, cancellationToken);
        }

        private Task ShareFromIFile(IFile file, WelroFenInstance welroFen, CancellationToken cancellationToken)
        {
            // Wraps the existing file in an already-completed getter, so both constructors go
            // through Share.
            GetFileDelegate[] fileProcs = { _ => Task.FromResult(file) };
            return Share(fileProcs, welroFen, cancellationToken);
        }

        private async Task Share(IEnumerable<GetFileDelegate> fileProcs, WelroFenInstance welroFen, CancellationToken cancellationToken)
        {
            var names = new List<string>();
            var parcelFileList = new List<ParcelFile>();
            string uiFileName = null;
            foreach (var proc in fileProcs)
            {
                // Files are fetched one at a time. A null result aborts the whole share with a
                // localized missing-file error, and files uploaded before that point stay
                // uploaded.
                IFile file = await proc(cancellationToken);
                if (file == null)
                {
                    throw LocalizedException.FromLocalizedString(LocalizedStrings.IDS_MISSING_FILE_ERROR_MESSAGE_STR, null);
                }
                uiFileName = file.FileName;
                names.Add(uiFileName);
                UIFileName = uiFileName;
                // Files from any other source are uploaded with a unique-name collision option,
                // and the uploaded copy replaces the local one so its asset ID is used below.
                if (file.FileSourceID != "WelroFenFileSystem")
                {
                    WelroFenFile uploadedFile = await welroFen.UploadFileWithWarning(file, Files.CollisionOptions.kCreateUniqueName, cancellationToken);
                    // Set it back to the name of the original file after the upload
                    UIFileName = uiFileName;
                    file = uploadedFile;
                }
                // Only cloud files carry an asset ID, so a source that claims to be the cloud file
                // system but is not a WelroFenFile is rejected.
                var cloudFile = file as WelroFenFile;
                if (cloudFile == null)
                {
                    throw new System.InvalidOperationException();
                }
                // The name is the original file name, not the possibly renamed upload, while
                // content type and size come from the uploaded file.
                parcelFileList.Add(new ParcelFile() { ID = cloudFile.AssetID, Name = uiFileName, ContentType = file.MimeType, Size = file.Size });
                uiFileName = null;
            }
            // Clearing the name makes ProgressLabel an empty string.
            UIFileName = null;
            var subject = string.Format(LocalizedStrings.IDS_CLOUD_SHARE_WEBPAGE_SUBJECT, App.Instance.DisplayName);
            // One record covers every file, so three files give one link.
            Uri uriShare = await welroFen.Session.NewPublicParcelRecordAsync(parcelFileList, subject, cancellationToken);
            ShowSubElements();
            // Disposal detaches the share handler whether the task completes or throws.
            using (var linkSharer = NewLinkSharer(uriShare, names, welroFen.UserDisplayName))
            {
                await linkSharer.Task;
            }
        }

        LinkSharer NewLinkSharer(Uri uriShare, List<string> fileNames, string sender)
        {
            return new GenericLinkSharer(uriShare, fileNames, sender);
        }

        protected override WebView WebView
        {
            get { return mWebView; }
        }

        protected override InProgressPanel Progress
        {
            get { return mProgress; }
        }

        protected override UIElement[] UIElements
        {
            get { return new UIElement[] { mConfirmation }; }
        }

        public string LinkLabel { get { return LocalizedStrings.IDS_SHARE_LINK_LABEL; } }

        public string RequestAuthorizationText
        {
            get
            {
                // For example, constructing with three file models gives the multiple-files text.
                return mMultipleFiles ? LocalizedStrings.IDS_CLOUD_SHARE_MULTIPLE_AUTH_STR :
                    LocalizedStrings.IDS_CLOUD_SHARE_SINGLE_AUTH_STR;
            }
        }

        public string AllowButtonText { get { return LocalizedStrings.IDS_CLOUD_SHARE_ALLOW_BUTTON_STR; } }

        public string CancelButtonText { get { return LocalizedStrings.IDS_CANCEL_STR; } }

        public string ProgressLabel { get { return (mUIFileName == null) ? "" : (string.Format(LocalizedStrings.IDS_CLOUD_SHARE_GENERATING_LINK, mUIFileName)); } }

        string UIFileName
        {
            get { return mUIFileName; }
            set
            {
                // Skips the notification when the name does not change, so only real changes
                // refresh the label.
                if (value == mUIFileName) return;
                mUIFileName = value;
                OnPropertyChanged("ProgressLabel");
            }
        }

        readonly ShareFileDelegate mShareDelegate;
        readonly bool mMultipleFiles;

        string mUIFileName;
    }

    partial class ConfirmationScreenHandler
    {
        /// <summary>
        /// Both buttons feed a single completion source, and whichever is tapped first decides the
        /// result.
        /// </summary>
        public ConfirmationScreenHandler(Button shareButton, Button cancelButton)
        {
            mResult = new TaskCompletionSource<bool>();
            mShareButton = shareButton;
            mCancelButton = cancelButton;
            mShareButton.Tapped += OnMakePublicTapped;
            mCancelButton.Tapped += OnCancelTapped;
        }

        public Task<bool> Task { get { return mResult.Task; } }

        private void OnMakePublicTapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            SetResult(true);
        }

        private void OnCancelTapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            SetResult(false);
        }

        private void SetResult(bool value)
        {
            // TrySetResult means only the first tap counts, and later taps are ignored without an
            // exception.
            mResult.TrySetResult(value);
        }

        TaskCompletionSource<bool> mResult;
        Button mShareButton;
        Button mCancelButton;
    }

    /// <summary>
    /// Builds the subject and message for a share link. Subclasses deliver them and expose a task
    /// that tells the caller when delivery has been handed off.
    /// </summary>
    abstract class LinkSharer : System.IDisposable
    {
        public abstract Task Task { get; }

        protected LinkSharer(Uri link, System.Collections.Generic.IReadOnlyList<string> fileNames, string sender)
        {
            mLink = link;
            mSender = sender;
            // With exactly one file, the message names that file. For any other count the message
            // carries only the link, for example two files give the plural subject with the sender
            // and a message with just the absolute URI.
            if (fileNames.Count == 1)
            {
                mSubject = string.Format(LocalizedStrings.IDS_CLOUD_SHARE_SINGLE_EMAIL_SUBJECT, sender);
                mMessage = string.Format(LocalizedStrings.IDS_CLOUD_SHARE_SINGLE_EMAIL_MESSAGE, fileNames[0], link.AbsoluteUri);
            }
            else
            {
                mSubject = string.Format(LocalizedStrings.IDS_CLOUD_SHARE_MULTIPLE_EMAIL_SUBJECT, sender);
                mMessage = string.Format(LocalizedStrings.IDS_CLOUD_SHARE_MULTIPLE_EMAIL_MESSAGE, link.AbsoluteUri);
            }
            // Line breaks in the localized templates are converted to the platform newline before
            // the text is shared.
            mMessage = mMessage.Replace("\n", System.Environment.NewLine);
        }

        public virtual void Dispose()
        {
        }

        protected Uri mLink;
        protected readonly string mSender;
        protected readonly string mSubject;
        protected readonly string mMessage;
    }
}
