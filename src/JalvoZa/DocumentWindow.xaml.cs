/*
 * Hosts one opened document: NavigateTo parks the file in a static PendingDocuments table under a
 * token and navigates the frame to a new DocumentWindow with that token, which LoadState keeps and
 * OnLoaded redeems to open the file through OpenDocumentAndInitAsync. Opening fetches and loads
 * the file, wires the view, the page number and thumbnail controls, three command bars (main,
 * comment, find), the text finder, keyboard shortcuts and system sharing. ShutDown, run on unload
 * or before another document replaces this one, cancels a running open and then undoes all of that
 * through CloseDocumentAndUninit, which also clears the fields. Tapping the document toggles the
 * main bar, and GoBack peels off the find, comment and main bars one press at a time before asking
 * to save. Saving writes the document locally and then pushes it to the IFile, with mIFileDirty
 * covering the gap between the two steps.
 */
namespace JalvoZa
{
    using Adobe.Utils;
    using Adobe.Utils.Async;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Threading;
    using System.Threading.Tasks;
    using Windows.ApplicationModel.Core;
    using Windows.ApplicationModel.DataTransfer;
    using Windows.Foundation;
    using Windows.Storage;
    using Windows.System;
    using Windows.UI;
    using Windows.UI.Core;
    using Windows.UI.Popups;
    using Windows.UI.ViewManagement;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Controls.Primitives;
    using Windows.UI.Xaml.Data;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Shapes;
    using JalvoZa.Controls;
    using Files;
    using JalvoZa.Util;


    public sealed partial class DocumentWindow : PlatformPage, ARComponentDll.ITextFinder, Windows.UI.Xaml.Markup.IComponentConnector
    {
        /// <summary>
        /// Static because NavigateTo runs on the page being left, while the file is needed by the
        /// new page instance the frame creates; NavigateTo adds under a fresh token and
        /// LoadPendingDocumentAsync removes by that token, so each file is handed over once.
        /// </summary>
        private static PendingDocuments sPendingDocuments = new PendingDocuments();

        /// <summary>
        /// Created by the first InitializePageNumberIndicator and then shared by every instance;
        /// they stay null until a document has been opened, and the page number handlers assign
        /// them as TextBox backgrounds.
        /// </summary>
        private static SolidColorBrush sPageNumberDefaultColor = null;
        private static SolidColorBrush sPageNumberErrorColor = null;

        /// <summary>
        /// Set by LoadState from the navigation parameter and set back to null once
        /// LoadPendingDocumentAsync has taken the file, so a later Loaded event does not open it
        /// again.
        /// </summary>
        private string mPendingFilesToken;
        /// <summary>
        /// OnLoaded runs the open through this object and ShutDown cancels it, which is how leaving
        /// the page stops a download or load still in progress.
        /// </summary>
        private readonly CancellableAsyncPattern mCancellable = new CancellableAsyncPattern();

        /// <summary>
        /// The single rectangle drawn for the current search hit; HighlightRect replaces it and
        /// ClearHighlight detaches it, so at most one is attached to the view.
        /// </summary>
        private FrameworkElement mHighlight;

        private IFile mFile;
        /// <summary>
        /// Non-null only from a successful load until CloseDocumentAndUninit; handlers that can
        /// fire before loading or after closing check it for null.
        /// </summary>
        private ARComponentDll.Document mDocument;
        private ARComponentDll.DocViewManager mDocViewManager;
        /// <summary>
        /// Key of this file's entry in App.Instance.RecentFiles, used to store the view on
        /// SaveState and to refresh the entry after a save; Save As replaces it with the new file's
        /// token.
        /// </summary>
        private string mRecentFilesToken;
        /// <summary>
        /// True from the moment the document is saved locally until FileChanged has completed;
        /// _PromptForSaveAsync treats it like Document.Dirty, so a push that failed or was
        /// interrupted still prompts on leaving.
        /// </summary>
        private bool mIFileDirty;
        /// <summary>
        /// Flag set filled in during the open from the document's printing and commenting
        /// permissions and reset to 0 on close.
        /// </summary>
        private DocPermissions mDocPermissions;

        private BookmarksPanel mBookmarksPanel;
        Size mThumbnailSize;

        /// <summary>
        /// Handed to mDocViewManager as its TextSelector during the open and detached from it again
        /// on close.
        /// </summary>
        private ARUITextSelector mUITextSelector;

        /// <summary>
        /// Built by PlatformDocumentOpen; BottomAppBar points at one of the three at a time, and
        /// GoBack and the tap handler decide which one is shown.
        /// </summary>
        private CommandBar mCommandBar;
        private CommandBar mCommentCommandBar;
        private CommandBar mFindCommandBar;

        /// <summary>
        /// Obtained from mDocViewManager and registered with this page as find client, so search
        /// results come back through ITextFinder.OnSearchComplete.
        /// </summary>
        private ARComponentDll.TextFinder mTextFinder;
        private AppBarButton mLockedCommentsButton;
        private AppBarButton mSaveButton;

        /// <summary>
        /// One-shot timer that delays the search progress popup; a search that completes before it
        /// fires never shows the popup.
        /// </summary>
        private DispatcherTimer mSearchTimer;
        /// <summary>
        /// The shared ProgressPopup.Instance while the search popup is on screen, null otherwise.
        /// </summary>
        private ProgressPopup mSearchProgress;
        // number of milliseconds to wait after search starts before showing progress popup
        private const double mSearchProgressDisplayDelayInMilliSeconds = 500;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::JalvoZa.Controls.PlatformPage pageRoot;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid documentGrid;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.StackPanel FindPanel;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid progressOverlay;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::JalvoZa.Controls.FileProgressView mDownloadView;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ProgressRing progressRing;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock progressMessage;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Border FindTextBorder;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBox FindTextBox;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::JalvoZa.DocumentView documentView;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid pageControlsGrid;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid ThumbnailPanel;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid pageControlsSecondRow;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.StackPanel pageNumberPanel;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Slider ThumbnailSlider;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock PageCount;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Border PageNumberBorder;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBox PageNumberEdit;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Border SinglePageNumber;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock PageNumber;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Image ThumbnailImage;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock ThumbnailText;
        /// <summary>
        /// InitializeComponent returns at once when this is set, so the XAML content is loaded only
        /// once per instance; Connect sets it too.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private bool _contentLoaded;

        /// <summary>
        /// Snapshot of the back button and bottom bar state taken by PlatformPrepareForSave before
        /// a save and put back by PlatformCompletedSave afterwards.
        /// </summary>
        private class PlatformUIState
        {
            public bool IsBackButtonEnabled;
            public Visibility BottomAppBarVisibility;
        }

        /// <summary>
        /// Powers of two so the values combine with |=: a document that allows printing and
        /// commenting holds 1 | 2 = 3.
        /// </summary>
        private enum DocPermissions
        {
            kPrintingAllowed = 1,
            kCommentingAllowed = 2,
            kFormFillingAllowed = 4,
        }

        /// <summary>
        /// Replaces the shown document with another: a DocumentWindow already on screen is first
        /// asked to save, and a false answer (the user cancelled) ends the call with nothing
        /// changed. A null file opens the system file picker, and a cancelled picker also returns.
        /// Nothing happens when the window content is not a Frame.
        /// </summary>
        public static async Task NavigateTo(IFile file, CancellationToken cancellationToken)
        {
            // Stays true when no document page is shown, so navigation proceeds without a dialog;
            // otherwise it holds the answer of PromptForSaveAsync.
            var shouldPrompt = true;
            var frame = Window.Current.Content as Frame;
            if (frame != null)
            {
                var owner = frame.Content as DocumentWindow;
                if (owner != null)
                {
                    shouldPrompt = await owner.PromptForSaveAsync();
                    cancellationToken.ThrowIfCancellationRequested();
                }

                if (shouldPrompt)
                {
                    if (file == null)
                    {
                        var sfile = await SystemFileOpenPicker.ShowAsync();
                        cancellationToken.ThrowIfCancellationRequested();
                        if (sfile == null)
                        {
                            return;
                        }
                        // A picked StorageFile is wrapped as an external local IFile, the same
                        // kind ConfigureLockedCommentsButton checks when it decides whether
                        // comments are allowed.
                        file = await Files.External.ExternalLocalFileSource.Instance.FromStorageFile(sfile, cancellationToken);
                    }

                    if (owner != null)
                    {
                        // The current document is closed before navigating; OnUnloaded will run
                        // ShutDown again later, which the close tolerates because it checks each
                        // field for null and swallows exceptions.
                        owner.ShutDown();
                        owner.Leave();
                    }

                    // The token travels as the navigation parameter, and LoadState of the new page
                    // reads it back as a string.
                    var token = sPendingDocuments.Add(file);
                    frame.Navigate(typeof(DocumentWindow), token);
                }
            }
        }

        public DocumentWindow()
        {
            InitializeComponent();
            // Opening waits for Loaded, which comes after LoadState has stored the token.
            this.Loaded += OnLoaded;
            this.Unloaded += OnUnloaded;
        }

        /// <summary>
        /// Only writes a debug line when the page is finalized; no cleanup happens here.
        /// </summary>
        ~DocumentWindow()
        {
            Debug.WriteLine("DocumentWindow Destructor");
        }

        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            // the pending document is opened when the page is loaded;
            // loading is cancelled only from OnUnloaded.
            await SafeCall.Invoke(() => this.mCancellable.ExecuteTask(this.LoadPendingDocumentAsync));
        }

        /// <summary>
        /// Returns without doing anything when the page was reached without a token or the token no
        /// longer maps to a file.
        /// </summary>
        private async Task LoadPendingDocumentAsync(CancellationToken cancellationToken)
        {
            if (this.mPendingFilesToken == null)
            {
                return;
            }

            // Removing the entry and clearing the token together make the hand-over one-time: a
            // second Loaded finds no token and returns.
            var file = sPendingDocuments.Remove(this.mPendingFilesToken);
            this.mPendingFilesToken = null;
            if (file == null)
            {
                return;
            }

            await this.OpenDocumentAndInitAsync(file, cancellationToken);
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            // can be invoked by NavigateTo or when app is exited
            this.ShutDown();
        }

        /// <summary>
        /// Cancellation comes first so an open still awaiting a download or load stops, and only
        /// then is the half-built state torn down.
        /// </summary>
        private void ShutDown()
        {
            Debug.WriteLine("ShutDown");
            this.mCancellable.CancelPendingTasks();
            this.CloseDocumentAndUninit();
        }

        // Open the document, showing progress while it loads.

        private async Task OpenDocumentAndInitAsync(IFile file, CancellationToken cancellationToken)
        {
            // DocOpenErrorMapper is handed along with the work so a failure can come out as the
            // localized can't-open error wrapping the original exception.
            await Util.CallandFilter.InvokeAsync(async () =>
            {
                this.progressMessage.Text = string.Empty;
                // The overlay covers the page for the whole open; OnPasswordDialogShowing hides it
                // early so a password dialog is not covered, and the finally hides it in every
                // case.
                this.ShowProgressUI(true);

                try
                {
                    await this._OpenDocumentAndInitAsync(file, cancellationToken);
                }
                catch (Exception ex)
                {
                    // Cancellation and a missing network keep the entry in recent files; any other
                    // failure, such as a file that cannot be loaded, removes it.
                    if (ShouldRemoveRecentFile(ex))
                    {
                        // only remove recent file when we detect the error is caused by opening the document
                        var token = App.Instance.RecentFiles.Find(file);
                        if (token != null)
                        {
                            App.Instance.RecentFiles.Remove(token);
                        }
                    }
                    // cleanup
                    this.CloseDocumentAndUninit();
                    this.Leave();
                    // rethrow the exception
                    throw;
                }
                finally
                {
                    this.ShowProgressUI(false);
                }
            }, DocOpenErrorMapper);
        }

        /// <summary>
        /// Decides whether a failed open means the file itself is bad. Example: the user leaves
        /// during download, giving OperationCanceledException, so false; the device is offline,
        /// giving NetworkNotConnectedException found by ExceptionUtils.IsType, so false; any other
        /// exception gives true.
        /// </summary>
        private static bool ShouldRemoveRecentFile(Exception ex)
        {
            if (ex is OperationCanceledException)
                return false;

            if (ExceptionUtils.IsType<Services.Utils.Http.NetworkNotConnectedException>(ex))
                return false;

            return true;
        }

        /// <summary>
        /// Opens the file into this page: the file is fetched (with download progress when it is
        /// not on the device), loaded (asking for a password when needed), put in recent files
        /// and shown at the view remembered for it; then the page controls, the command bars, the
        /// keyboard shortcuts and the system share are set up. Whatever was set up is undone by
        /// _CloseDocumentAndUninit.
        /// </summary>
        private async Task _OpenDocumentAndInitAsync(IFile file, CancellationToken cancellationToken)
        {
            // Set first because GetFileName reads it while loading, and so the cleanup after a
            // failure can see it.
            this.mFile = file;

            StorageFile storageFile = await this.mDownloadView.DownloadIfNeededAsync(file, cancellationToken);
            // The download may have ended by cancellation without throwing; this stops before the
            // document is loaded.
            cancellationToken.ThrowIfCancellationRequested();

            this.mDocument = await this._LoadDocumentAsync(storageFile, this.GetFileName(), cancellationToken);
            // The view manager wraps the loaded document; the view, the text selector, the
            // highlight callback and the text finder all work through it.
            this.mDocViewManager = new ARComponentDll.DocViewManager(this.mDocument);

            // Add moves a file already listed to the top and keeps its remembered view.
            this.mRecentFilesToken = App.Instance.RecentFiles.Add(file);
            ARComponentDll.ViewDestination rememberedView = App.Instance.RecentFiles.GetRememberedView(this.mRecentFilesToken);

            // The view is initialized with the remembered destination, so a reopened file starts
            // where SaveDocumentState left it.
            this.documentView.Init(this.mDocument, this.mDocViewManager, rememberedView);

            // The engine places the text selection handles and the search highlights through these.
            this.mUITextSelector = new ARUITextSelector(this.documentView, this.mDocViewManager);
            this.mDocViewManager.TextSelector = this.mUITextSelector;
            this.mDocViewManager.HighlightRect = new ARComponentDll.HighlightRectDelegate(this.HighlightRect);

            // The engine's answers are folded into mDocPermissions once per open.
            if (this.mDocument.IsPrintingPermitted())
            {
                this.mDocPermissions |= DocPermissions.kPrintingAllowed;
            }
            if (this.mDocument.IsCommentCreationPermitted())
            {
                this.mDocPermissions |= DocPermissions.kCommentingAllowed;
            }

            // These steps read NumPages, Pages, the view mode and mDocViewManager, so they have to
            // come after the load and the view's Init.
            this.InitializePageNumberIndicator();
            this.SetupThumbnailView();
            this.PlatformDocumentOpen();
            this.PlatformInit();

            // The page number shown follows the view's current page.
            this.documentView.PropertyChanged += DocumentView_PropertyChanged;
            // Shows the starting page at once; later changes arrive through
            // DocumentView_PropertyChanged.
            this.UpdatePageNumber();

            // Both handlers are global to the window and view, so _CloseDocumentAndUninit removes
            // them again when the document closes.
            Window.Current.CoreWindow.Dispatcher.AcceleratorKeyActivated += CoreDispatcher_AcceleratorKeyActivated;
            DataTransferManager.GetForCurrentView().DataRequested += OnShareSourceDataRequested;

            // The document report is sent on its own; a failure to build it does not fail the open.
            var tracking = JalvoZa.Analytics.AnalyticsDocumentExtension.TrackDocumentProperties(JalvoZa.Analytics.ARAnalytics.Instance, this.mDocument);
        }

        /// <summary>
        /// Undoes _OpenDocumentAndInitAsync, also after a partial open. CloseDocumentAndUninit
        /// clears the fields afterwards.
        /// </summary>
        private void _CloseDocumentAndUninit()
        {
            // Each removal here pairs with an addition in _OpenDocumentAndInitAsync,
            // PlatformDocumentOpen or SetupThumbnailView.
            Window.Current.CoreWindow.Dispatcher.AcceleratorKeyActivated -= CoreDispatcher_AcceleratorKeyActivated;
            DataTransferManager.GetForCurrentView().DataRequested -= OnShareSourceDataRequested;
            this.documentView.PropertyChanged -= DocumentView_PropertyChanged;
            this.documentGrid.Tapped -= DocumentWindow_Tapped;

            this.ThumbnailSlider.ValueChanged -= ThumbnailSlider_ValueChanged;
            // A new delegate over the same method and target matches the one AddHandler
            // registered, so the removal finds it.
            this.ThumbnailSlider.RemoveHandler(UIElement.PointerPressedEvent, new Windows.UI.Xaml.Input.PointerEventHandler(ThumbnailSlider_PointerPressed));
            this.ThumbnailSlider.RemoveHandler(UIElement.PointerReleasedEvent, new Windows.UI.Xaml.Input.PointerEventHandler(ThumbnailSlider_PointerReleased));

            // A search still running ends with the document.
            this.StopSearchTimer();
            if (this.mSearchProgress != null)
            {
                this.mSearchProgress.Hide();
                this.mSearchProgress = null;
            }
            if (this.mTextFinder != null)
            {
                // Unregistering stops the finder from calling OnSearchComplete on this page after
                // the document is gone.
                this.mTextFinder.RegisterFindClient(null);
                this.mTextFinder = null;
            }
            this.ClearHighlight();

            // GoBack closes a visible find panel or command bar instead of going back, so they are
            // collapsed here: leaving after the close then goes back at once.
            this.FindPanel.Visibility = Visibility.Collapsed;
            foreach (var bar in new[] { this.mFindCommandBar, this.mCommentCommandBar, this.mCommandBar })
            {
                if (bar != null)
                {
                    bar.Visibility = Visibility.Collapsed;
                }
            }

            // Clearing the callbacks keeps the engine from calling into this page once the
            // document is closed; the null check covers an open that failed before the manager was
            // created.
            if (this.mDocViewManager != null)
            {
                this.mDocViewManager.ActiveToolReset = null;
                this.mDocViewManager.HighlightRect = null;
                this.mDocViewManager.TextSelector = null;
            }

            // The view lets go of the document before CloseDoc and Dispose run on it.
            this.documentView.Uninit();

            if (this.mDocument != null)
            {
                this.mDocument.CloseDoc();
                this.mDocument.Dispose();
            }
        }

        /// <summary>
        /// Only CurrentPageNumber changes matter; other property names are ignored.
        /// </summary>
        private void DocumentView_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CurrentPageNumber")
            {
                this.UpdatePageNumber();
            }
        }

        /// <summary>
        /// The number shown is 1-based: page index 4 shows 5.
        /// </summary>
        private void UpdatePageNumber()
        {
            this.PageNumber.Text = (this.documentView.CurrentPageNumber + 1).ToString();
        }

        /// <summary>
        /// The loader may ask for a password; OnPasswordDialogShowing is hooked before OpenAsync so
        /// the progress overlay is gone by the time the dialog appears.
        /// </summary>
        private async Task<ARComponentDll.Document> _LoadDocumentAsync(StorageFile storageFile, string fileName, CancellationToken cancellationToken)
        {
            var loader = new DocLoader(storageFile, fileName);
            loader.PasswordDialogShowing += new DocLoader.PasswordDialogShowingDelegate(OnPasswordDialogShowing);
            return await loader.OpenAsync(cancellationToken);
        }

        private void OnPasswordDialogShowing(DocLoader loader)
        {
            this.ShowProgressUI(false);
        }

        /// <summary>
        /// Passed to CallandFilter.InvokeAsync: the original exception becomes the inner exception
        /// of a LocalizedException built from IDS_ERR_CANT_OPEN.
        /// </summary>
        private static Exception DocOpenErrorMapper(Exception ex)
        {
            return LocalizedException.FromLocalizedString(LocalizedStrings.IDS_ERR_CANT_OPEN, ex);
        }

        /// <summary>
        /// The fields are cleared in the finally even when the teardown throws, so later code such
        /// as SaveDocument, the page number handlers or the share handler sees a closed page and
        /// returns early.
        /// </summary>
        private void CloseDocumentAndUninit()
        {
            try
            {
                this._CloseDocumentAndUninit();
            }
            catch (Exception)
            {
                // ignore any exceptions when closing document and uninitializing
            }
            finally
            {
                this.mDocument = null;
                this.mDocViewManager = null;
                this.mFile = null;
                this.mUITextSelector = null;
                this.mBookmarksPanel = null;
                this.mDocPermissions = 0;
                this.mRecentFilesToken = null;
                this.mIFileDirty = false;
            }
        }

        #region PlatformPage

        protected override void LoadState(Object navigationParameter, Dictionary<string, Object> pageState)
        {
            // we didn't open a document yet so pageState which normally includes information
            // on the last document opened is not relevant
            this.mPendingFilesToken = (String)navigationParameter;
        }

        protected override void SaveState(Dictionary<string, Object> pageState)
        {
            // Runs on suspension or navigation away and stores the current view for the recent
            // files entry.
            SaveDocumentState();
        }

        protected override void AdjustStatusBar(StatusBar statusBar)
        {
            // The status bar is hidden while a document is shown.
            statusBar.ShowHide(false);
        }

        /// <summary>
        /// Each back press closes one layer: first the find panel or find bar, then the comment bar
        /// (returning to the main bar), then the main bar with the page controls, and only after
        /// that the save prompt. Example: with the comment bar open, the first press shows the main
        /// bar, the second hides it, the third asks to save and leaves.
        /// </summary>
        protected override async void GoBack(object sender, RoutedEventArgs e)
        {
            if (this.FindPanel.Visibility == Visibility.Visible ||
                (this.mFindCommandBar != null && this.mFindCommandBar.Visibility == Visibility.Visible))
            {
                this.CloseFindBar();
                return;
            }

            if (this.mCommentCommandBar != null && this.mCommentCommandBar.Visibility == Visibility.Visible)
            {
                this.ResetCommentButtons();
                this.DeactivateCommentingTool();
                this.mCommentCommandBar.Visibility = Visibility.Collapsed;
                this.BottomAppBar = this.mCommandBar;
                this.BottomAppBar.Visibility = Visibility.Visible;
                return;
            }

            if (this.mCommandBar != null && this.mCommandBar.Visibility == Visibility.Visible)
            {
                this.mCommandBar.Visibility = Visibility.Collapsed;
                this.pageNumberPanel.Visibility = Visibility.Collapsed;
                this.ThumbnailSlider.Visibility = Visibility.Collapsed;
                return;
            }

            // PromptForSaveAsync returns false when the user cancels or the save fails, in which
            // case the page stays.
            if (await this.PromptForSaveAsync())
            {
                base.GoBack(sender, e);
            }
        }

        #endregion

        #region Save Document State

        /// <summary>
        /// Save the ViewDestination and ViewMode of current open file in RecentFile's item matching RecentFilesToken
        /// </summary>
        void SaveDocumentState()
        {
            try
            {
                if (mRecentFilesToken != null)
                {
                    // The current scroll offsets are stored in the entry of mRecentFilesToken
                    // along with mFile; with no token (nothing opened) this step is skipped.
                    var destination = documentView.ScrollViewerOffsets;
                    App.Instance.RecentFiles.Update(mRecentFilesToken, mFile, destination);
                }
                // The view mode is kept as a global setting, written even when no recent files
                // entry exists; any failure in either step is swallowed.
                ARComponentDll.LocalSettings.ViewMode = documentView.ViewMode;
            }
            catch (System.Exception)
            {
            }
        }

        #endregion

        #region Saving

        /// <summary>
        /// Returns true when the document was saved or there was nothing to save (no document, or
        /// Utils.CanSaveDocument refused), false on cancellation or failure; callers use the result
        /// to decide whether leaving may go on. A failure other than cancellation also shows the
        /// save error dialog.
        /// </summary>
        async private Task<bool> SaveDocument()
        {
            bool success = true;    // false when the save is cancelled or fails
            try
            {
                // check for null because one could request a save before the
                // document is finished loading
                if (this.mDocument != null && Utils.CanSaveDocument(this.mDocument))
                {
                    // The back button and bottom bar are disabled for the save and restored in the
                    // finally, so the user cannot leave or start another command halfway through.
                    PlatformUIState uiState = this.PlatformPrepareForSave();
                    try
                    {
                        // Start progress ring
                        this.ShowProgressUI(true);

                        // the IFile stays dirty until the saved local file has been pushed back to it
                        this.mDocument.Save();
                        this.mIFileDirty = true;

                        // The push to the IFile is not tied to any cancellation source here.
                        CancellationToken token = CancellationToken.None;

                        await this.mFile.FileChanged(token);

                        // Reached only when FileChanged completes; an exception before this line
                        // leaves mIFileDirty true, so leaving later still prompts.
                        this.mIFileDirty = false;
                        App.Instance.RecentFiles.RefreshItem(this.mRecentFilesToken, token);
                    }
                    finally
                    {
                        this.PlatformCompletedSave(uiState);

                        // Stop progress ring
                        this.ShowProgressUI(false);
                    }
                }
            }
            catch (OperationCanceledException)
            {
                // the save did not complete
                success = false;
            }
            catch (Exception)
            {
                Utils.ShowFileSaveError();
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Records the current back button state and bottom bar visibility, then disables and
        /// collapses them; needs BottomAppBar, which PlatformDocumentOpen sets.
        /// </summary>
        private PlatformUIState PlatformPrepareForSave()
        {
            var uiState = new PlatformUIState() { IsBackButtonEnabled = this.IsBackButtonEnabled };
            this.IsBackButtonEnabled = false;
            uiState.BottomAppBarVisibility = this.BottomAppBar.Visibility;
            this.BottomAppBar.Visibility = Visibility.Collapsed;
            return uiState;
        }

        /// <summary>
        /// Restores exactly what PlatformPrepareForSave recorded, whatever changed in between.
        /// </summary>
        private void PlatformCompletedSave(PlatformUIState uiState)
        {
            this.IsBackButtonEnabled = uiState.IsBackButtonEnabled;
            this.BottomAppBar.Visibility = uiState.BottomAppBarVisibility;
        }
        #endregion

       #region Input Handling

        /// <summary>
        /// Window-wide shortcuts while a document is open: Ctrl+S saves, Ctrl+Shift+S runs Save As,
        /// Ctrl+W leaves, Ctrl+F opens the find bar, Ctrl+O opens another file through NavigateTo
        /// with the picker. SystemKeyDown is accepted too, alongside plain KeyDown.
        /// </summary>
        async private void CoreDispatcher_AcceleratorKeyActivated(CoreDispatcher sender, AcceleratorKeyEventArgs args)
        {
            Func<Task> act = async () =>
            {
                if (args.EventType == CoreAcceleratorKeyEventType.SystemKeyDown ||
                    args.EventType == CoreAcceleratorKeyEventType.KeyDown)
                {
                    switch (args.VirtualKey)
                    {
                        case VirtualKey.S:
                            if (Utils.IsOnlyControlKeyPressed())
                            {
                                // Ctrl+S
                                args.Handled = true;
                                await this.SaveDocument();
                            }
                            else if (Utils.AreControlAndShiftKeysPressed())
                            {
                                // Ctrl+Shift+S
                                args.Handled = true;
                                await this.SaveAsPDFAsync();
                            }
                            break;
                        case VirtualKey.W:
                            // Ctrl+W
                            if (Utils.IsOnlyControlKeyPressed())
                            {
                                args.Handled = true;
                                this.Leave();
                            }
                            break;

                        case VirtualKey.F:
                            // Ctrl+F
                            if (Utils.IsOnlyControlKeyPressed())
                            {
                                args.Handled = true;
                                this.OpenFindBar();
                            }
                            break;

                        case VirtualKey.O:
                            // Ctrl+O
                            if (Utils.IsOnlyControlKeyPressed())
                            {
                                args.Handled = true;
                                await NavigateTo(null, CancellationToken.None);
                            }
                            break;

                        case VirtualKey.C:
                            // Ctrl+C
                            if (Utils.IsOnlyControlKeyPressed() && this.mDocViewManager.CopySelectedText())
                            {
                                args.Handled = true;
                            }
                            break;
                    }
                }
            };

            await SafeCall.Invoke(act);
        }
        #endregion

        #region PromptForSave
        /// <summary>
        /// Builds the three-button save dialog with the document title put in place of $FILENAME$:
        /// id 0 saves and leaves only if the save succeeds, id 1 leaves without saving, id 2 and
        /// any other id stay. A dismissed dialog (null command) also stays.
        /// </summary>
        private async Task<bool> PromptForSaveAsync()
        {
            return await this._PromptForSaveAsync(async () =>
            {
                var shouldLeave = false;
                var title = App.LocalizedResource.GetString("IDS_SAVE_DIALOG_TITLE");
                var dlgStr = App.LocalizedResource.GetString("IDS_SAVE_DIALOG_STR");
                dlgStr = dlgStr.Replace("$FILENAME$", this.mDocument.GetTitle());
                var cmd = await Utils.ShowSaveDialogAsync(title, dlgStr);
                if (cmd != null)
                {
                    switch ((int)cmd.Id)
                    {
                        case 0:
                            shouldLeave = await this.SaveDocument();
                            break;

                        case 1:
                            shouldLeave = true;
                            break;

                        case 2:
                        default:
                            shouldLeave = false;
                            break;
                    }
                }
                return shouldLeave;
            });
        }

        /// <summary>
        /// Shared guard for the save prompts: without an open document it answers true, and with a
        /// clean document (neither Dirty nor mIFileDirty) it answers true without showing anything;
        /// only otherwise does it run the given prompt and return its answer.
        /// </summary>
        private async Task<bool> _PromptForSaveAsync(Func<Task<bool>> promptForSave)
        {
            var shouldLeave = true;
            if (this.mDocViewManager != null && this.mDocument != null)
            {
                // Called before Dirty is read, so the check sees the document after the active
                // handler has been ended.
                this.mDocViewManager.DeactivateActiveHandler();
                if (this.mDocument.Dirty || this.mIFileDirty)
                {
                    shouldLeave = await promptForSave();
                }
            }
            return shouldLeave;
        }

        /// <summary>
        /// Only the command with id 0 starts Save As; any other choice or a dismissed dialog does
        /// nothing.
        /// </summary>
        async private Task PromptForSaveAsAsync(string title, string message)
        {
            var cmd = await Utils.ShowSaveAsDialogAsync(title, message);
            if (cmd != null)
            {
                switch ((int)cmd.Id)
                {
                    case 0:
                        await this.SaveAsPDFAsync();
                        break;
                }
            }
        }

        /// <summary>
        /// Copies the document to a destination chosen through FileCopy.CopyIFileAsync and
        /// continues on the copy. When there are unsaved edits, the callback first writes them into
        /// a temporary copy that becomes the source, so the original file is not changed.
        /// Cancellation ends silently, any other failure shows the save error dialog.
        /// </summary>
        private async Task SaveAsPDFAsync()
        {
            try
            {
                if (this.mDocument != null && this.mFile != null)
                {
                    CancellationToken cancellationToken = CancellationToken.None;
                    IFile tempFile = this.mFile;
                    StorageFile tempStorageFile = null;
                    // Captured before the copy starts, so the callback decides from the state at
                    // the moment Save As was chosen.
                    bool wasFileDirty = this.mDocument.Dirty || this.mIFileDirty;

                    // unsaved changes are first saved into a temporary copy of the document
                    IFile savedFile = await FileCopy.CopyIFileAsync(tempFile, true, cancellationToken, async () =>
                    {
                        if (wasFileDirty)
                        {
                            // The temporary copy takes the same file name, and ReplaceExisting
                            // overwrites a leftover of that name in the temporary folder.
                            tempStorageFile = await ApplicationData.Current.TemporaryFolder.CreateFileAsync(this.mFile.FileName, CreationCollisionOption.ReplaceExisting);
                            if (tempStorageFile == null)
                                throw new InvalidOperationException("Failed to create temp file.");

                            var localFile = await this.mFile.GetLocalFileAsync(cancellationToken);
                            if (localFile == null)
                                throw new InvalidOperationException("Can't get StorageFile for open document.");

                            await Adobe.Utils.Files.StorageFileUtils.CopyFileAsync(localFile, tempStorageFile);
                            // After SwitchFile the document's Save goes to the temporary copy,
                            // which then holds the edits.
                            this.mDocument.SwitchFile(tempStorageFile);
                            this.mDocument.Save();

                            tempFile = await Files.External.ExternalLocalFileSource.Instance.FromStorageFile(tempStorageFile, cancellationToken);

                            // The edits now live in the copy that becomes the source, so nothing
                            // is left to push to the old IFile.
                            this.mIFileDirty = false;
                        }

                        return tempFile;
                    });

                    // remove the temporary copy if one was created
                    if (tempStorageFile != null)
                    {
                        // The temporary copy is deleted once CopyIFileAsync has returned, whether
                        // or not a destination was saved.
                        await Adobe.Utils.Files.StorageFileUtils.SafeDeleteAsync(tempStorageFile.Path);
                    }

                    if (savedFile != null)
                    {
                        // The view is stored while mRecentFilesToken still points at the old
                        // file's entry.
                        SaveDocumentState();

                        StorageFile storageFile = await savedFile.GetFileAsync(cancellationToken, null);

                        // continue working on the newly saved file
                        if (this.mDocument != null)
                        {
                            // The document continues on the new file, and mFile follows it so
                            // later saves and shares go there.
                            this.mDocument.SwitchFile(storageFile);
                            this.mFile = savedFile;
                            this.mDocument.Save();
                        }

                        // The new file gets its own recent files entry, whose token replaces the
                        // old one.
                        this.mRecentFilesToken = App.Instance.RecentFiles.Add(savedFile);
                        await App.Instance.RecentFiles.RefreshItem(this.mRecentFilesToken, CancellationToken.None);
                    }
                    else
                    {
                        // No copy was made, so the document is pointed back at the current file,
                        // undoing a switch to the temporary copy.
                        var file = await this.mFile.GetFileAsync(cancellationToken, null);
                        this.mDocument.SwitchFile(file);
                    }
                }
            }
            catch (System.OperationCanceledException)
            {
                // No need to do anything if the operation is cancelled
            }
            catch (Exception)
            {
                Utils.ShowFileSaveError();
            }
        }

        #endregion

        #region Event Handlers

        #region PageNumber Event Handlers

        /// <summary>
        /// Enter with a number from 1 to NumPages jumps there, converting to the 0-based index:
        /// typing 12 in a 20-page document sets CurrentPageNumber to 11. Enter with 0, 25 or
        /// letters in that document, and Escape, only leave edit mode.
        /// </summary>
        private void PageNumber_KeyUp(object sender, KeyRoutedEventArgs e)
        {
            if (this.mDocument == null)
            {
                return;
            }

            Int32 pageNum = 0;
            Boolean canScroll = Int32.TryParse(this.PageNumberEdit.Text, out pageNum) && (pageNum > 0) &&
                                !(pageNum > this.mDocument.NumPages);

            if ((e.Key == VirtualKey.Enter) && canScroll)
            {
                this.documentView.CurrentPageNumber = pageNum - 1;
                this.documentView.EnforceDefaultView();

                PageNumberExitEditMode();
            }
            else if (e.Key == VirtualKey.Escape || (e.Key == VirtualKey.Enter && !canScroll))
            {
                PageNumberExitEditMode();
            }
        }

        private void PageNumber_GotFocus(object sender, RoutedEventArgs e)
        {
            // limit text length
            this.PageNumberEdit.MaxLength = this.PageCount.Text.Length;
        }

        private void PageNumber_LostFocus(object sender, RoutedEventArgs e)
        {
            this.PageNumberExitEditMode();
        }

        /// <summary>
        /// Colours the box while typing: empty text or a page within range keeps the default brush,
        /// anything else gets the error brush. Example: in a 30-page document, 30 stays default, 31
        /// or 0 turns the box to the error colour.
        /// </summary>
        private void PageNumber_TextChanged(object sender, RoutedEventArgs e)
        {
            if (this.mDocument == null)
            {
                return;
            }

            Int32 pageNum = 0;
            Boolean canScroll = Int32.TryParse(this.PageNumberEdit.Text, out pageNum) && (pageNum > 0) &&
                                (pageNum <= this.mDocument.NumPages);

            this.PageNumberEdit.Background = (this.PageNumberEdit.Text.Length == 0) | (canScroll) ? sPageNumberDefaultColor : sPageNumberErrorColor;
        }

        private void PageNumber_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // Marking the event handled keeps the TextBox context menu from opening.
            e.Handled = true;
        }

        /// <summary>
        /// A tap on the page number starts editing only in documents of more than one page. The
        /// shown 1-based number is passed as a 0-based index to SetPageNumberToSkipScroll, and a
        /// number that fails to parse is ignored so editing starts anyway.
        /// </summary>
        private void PageNumber_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (this.mDocument == null)
            {
                return;
            }

            if (this.mDocument.NumPages > 1)
            {
                // keep the current page in view while the page number is being edited
                try
                {
                    int pageNumber = int.Parse(PageNumber.Text);
                    if (pageNumber > 0)
                    {
                        documentView.SetPageNumberToSkipScroll(pageNumber - 1);
                    }
                }
                catch { }


                PageNumberEnterEditMode();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Swaps the static number for an empty TextBox; focus is requested when the dispatcher is
        /// idle, after the box has been made visible.
        /// </summary>
        private void PageNumberEnterEditMode()
        {
            this.PageNumberEdit.Text = "";

            this.PageNumberEdit.Background = sPageNumberDefaultColor;
            this.PageNumberBorder.Visibility = Visibility.Collapsed;
            this.PageNumberEdit.Visibility = Visibility.Visible;

            var focusTask = this.Dispatcher.RunIdleAsync(new IdleDispatchedHandler(a =>
            {
                this.PageNumberEdit.Focus(FocusState.Programmatic);
            })).AsTask();
        }

        /// <summary>
        /// Returns to the static number and gives focus back to the page view; calling it again, as
        /// LostFocus does after Enter or Escape, leaves the same state.
        /// </summary>
        private void PageNumberExitEditMode()
        {
            this.PageNumberEdit.Background = sPageNumberDefaultColor;
            this.PageNumberEdit.Visibility = Visibility.Collapsed;

            this.PageNumberBorder.Visibility = Visibility.Visible;
            this.documentView.FocusPageView();
        }

        /// <summary>
        /// Needs mDocument loaded. The edit box width follows the digit count of the page count: 2
        /// to 99 pages get 34, 100 to 999 get 44, 1000 or more get 54; a one-page document shows
        /// only the static number.
        /// </summary>
        private void InitializePageNumberIndicator()
        {
            if (sPageNumberDefaultColor == null)
            {
                sPageNumberDefaultColor = new SolidColorBrush(Windows.UI.Color.FromArgb(0xFF, 0x44, 0x44, 0x44));
                sPageNumberErrorColor = new SolidColorBrush(Windows.UI.Color.FromArgb(0x88, 0xFF, 0x00, 0x00));
            }

            int numPages = this.mDocument.NumPages;

            this.PageCount.Text = numPages.ToString();

            // When there is only 1 page, the page number cannot be edited,
            // so only the static page number is shown
            if (numPages == 1)
            {
                this.SinglePageNumber.Visibility = Visibility.Visible;

                this.PageNumberBorder.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                this.PageNumberEdit.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
            }
            else if (numPages < 100)
            {
                this.PageNumberEdit.Width = 34;
            }
            else if (numPages < 1000)
            {
                this.PageNumberEdit.Width = 44;
            }
            else
            {
                this.PageNumberEdit.Width = 54;
            }
        }

        #endregion

        #region Progress UI

        /// <summary>
        /// Switches the overlay and the ring together; the ring is stopped before the overlay is
        /// collapsed.
        /// </summary>
        private void ShowProgressUI(bool show)
        {
            if (show)
            {
                this.progressOverlay.Visibility = Windows.UI.Xaml.Visibility.Visible;
                this.progressRing.IsActive = true;
            }
            else
            {
                this.progressRing.IsActive = false;
                this.progressOverlay.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
            }
        }

        #endregion

        #region Sharing

        /// <summary>
        /// Answers the system share request with the document as a storage item. A dirty document
        /// is shared through the copy returned by SaveAsCopyAsync instead of its own file; a null
        /// file or any exception fails the request with the localized share error. The deferral
        /// keeps the request open across the awaits and is completed in every case.
        /// </summary>
        async void OnShareSourceDataRequested(DataTransferManager sender, DataRequestedEventArgs e)
        {
            if (this.mDocument != null)
            {
                DataRequest request = e.Request;
                DataRequestDeferral deferral = e.Request.GetDeferral();

                try
                {
                    var file = this.mDocument.File;
                    if (this.mDocument.Dirty)
                    {
                        file = await this.mDocument.SaveAsCopyAsync(null);
                    }

                    if (file != null)
                    {
                        var filelist = new System.Collections.Generic.List<IStorageItem>();
                        filelist.Add(file);
                        request.Data.Properties.Title = App.Instance.DisplayName;
                        request.Data.Properties.Description = file.Name;
                        request.Data.Properties.FileTypes.Add("*.pdf");
                        request.Data.SetStorageItems(filelist);
                        JalvoZa.Analytics.ARAnalytics.Instance.Track(JalvoZa.Analytics.ARAnalytics.SHARE_DOC);
                    }
                    else
                    {
                        request.FailWithDisplayText(App.LocalizedResource.GetString("IDS_ERR_SHARE_ERROR"));
                    }
                }
                catch (Exception)
                {
                    request.FailWithDisplayText(App.LocalizedResource.GetString("IDS_ERR_SHARE_ERROR"));
                }
                finally
                {
                    deferral.Complete();
                }
            }
        }

        #endregion

        #region Highlight

        /// <summary>
        /// Callback the engine calls to mark a search hit: the previous rectangle is always removed
        /// first, and only HighlightType.Rect draws a new one, so other types just clear. The
        /// rectangle gets page-relative bounds through SetPageBounds and is attached to page
        /// pageNum of the view.
        /// </summary>
        private void HighlightRect(int pageNum, Rect rect, ARComponentDll.HighlightType highlightType)
        {
            this.ClearHighlight();
            if (highlightType != ARComponentDll.HighlightType.Rect)
            {
                return;
            }

            Color color = Colors.Brown;
            float opacity = 0.5f;
            var rectangle = new Rectangle();
            var brush = new SolidColorBrush(color);
            rectangle.Fill = brush;
            rectangle.Stroke = brush;
            rectangle.Opacity = opacity;
            this.mHighlight = rectangle;
            ARComponentDll.PlatformViewAttachedProperties.SetPageBounds(this.mHighlight, rect);
            this.documentView.AttachPlatformView(this.mHighlight, pageNum);
        }

        /// <summary>
        /// Safe to call with nothing attached; the close path relies on that.
        /// </summary>
        private void ClearHighlight()
        {
            if (this.mHighlight != null)
            {
                this.documentView.DetachPlatformView(this.mHighlight);
                this.mHighlight = null;
            }
        }

        #endregion

        #region Document Setup

        private string GetFileName()
        {
            // Needs mFile, which _OpenDocumentAndInitAsync sets before loading.
            return this.mFile.FileName;
        }

        private void PlatformInit()
        {
        }

        private void CommandBar_Opened(object sender, object e)
        {
            // The Save button reflects Document.Dirty each time the main bar opens.
            this.mSaveButton.IsEnabled = this.mDocument.Dirty;
        }

        /// <summary>
        /// Creates the three command bars, sets the main bar as BottomAppBar in collapsed state,
        /// registers this page with the text finder and hooks taps on the document grid. The
        /// comment bar holds only toggle buttons, which ResetCommentButtons depends on when it
        /// casts every primary command.
        /// </summary>
        private void PlatformDocumentOpen()
        {
            // The engine calls ActiveToolResetHandler when the active commenting tool is reset,
            // which unchecks the comment buttons.
            this.mDocViewManager.ActiveToolReset = new ARComponentDll.ActiveToolResetDelegate(ActiveToolResetHandler);

            // main command bar
            this.mCommandBar = new CommandBar();
            this.mCommandBar.Opened += CommandBar_Opened;

            var button = new AppBarButton();
            button.Icon = AppBarIcons.AcobatServices;
            button.Label = App.LocalizedResource.GetString("IDS_APPBAR_EXPORT_PDF");
            button.Click += ExportPDFButton_Click;
            this.mCommandBar.PrimaryCommands.Add(button);

            this.mLockedCommentsButton = new AppBarButton();
            // Left without icon or label here; ConfigureLockedCommentsButton sets them and its
            // Click handler whenever the main bar is shown.
            this.mCommandBar.PrimaryCommands.Add(this.mLockedCommentsButton);

            button = new AppBarButton();
            button.Icon = this.documentView.ViewMode == ARComponentDll.PDFViewMode.SinglePage ? AppBarIcons.SinglePageViewMode : AppBarIcons.ContinuousPageViewMode;
            button.Label = App.LocalizedResource.GetString("IDS_APPBAR_VIEW_MODES");
            button.Click += ViewModeButton_Click;
            this.mCommandBar.PrimaryCommands.Add(button);

            button = new AppBarButton();
            button.Icon = AppBarIcons.Search;
            button.Label = App.LocalizedResource.GetString("IDS_APPBAR_FIND");
            button.Click += FindButton_Click;
            this.mCommandBar.PrimaryCommands.Add(button);

            this.mSaveButton = new AppBarButton();
            this.mSaveButton.Label = App.LocalizedResource.GetString("IDS_APPBAR_SAVE");
            this.mSaveButton.Click += SaveButton_Click;
            this.mCommandBar.SecondaryCommands.Add(this.mSaveButton);

            button = new AppBarButton();
            button.Label = App.LocalizedResource.GetString("IDS_APPBAR_SAVE_AS");
            button.Click += SaveAsButton_Click;
            this.mCommandBar.SecondaryCommands.Add(button);

            button = new AppBarButton();
            button.Label = App.LocalizedResource.GetString("IDS_APPBAR_SHARE");
            button.Click += ShareButton_Click;
            this.mCommandBar.SecondaryCommands.Add(button);

            var bookmarksButton = new AppBarButton();
            bookmarksButton.Label = App.LocalizedResource.GetString("IDS_APPBAR_BOOKMARKS");
            bookmarksButton.Click += BookmarksButton_Click;
            // Visible only while the document has bookmarks; the VectorChanged handler keeps it in
            // step when the list changes.
            bookmarksButton.Visibility = ((System.Collections.ICollection)this.mDocument.Bookmarks).Count > 0 ? Visibility.Visible : Visibility.Collapsed;
            this.mDocument.Bookmarks.VectorChanged += new Windows.UI.Xaml.Interop.BindableVectorChangedEventHandler((vector, args) =>
            {
                bookmarksButton.Visibility = ((System.Collections.ICollection)this.mDocument.Bookmarks).Count > 0 ? Visibility.Visible : Visibility.Collapsed;
            });
            this.mCommandBar.SecondaryCommands.Add(bookmarksButton);

            // comment command bar
            this.mCommentCommandBar = new CommandBar();

            var toggleButton = new AppBarToggleButton();
            toggleButton.IsChecked = false;
            toggleButton.Icon = AppBarIcons.StickyNote;
            toggleButton.Label = App.LocalizedResource.GetString("IDS_APPBAR_COMMENT_NOTE");
            toggleButton.Click += NoteButton_Click;
            this.mCommentCommandBar.PrimaryCommands.Add(toggleButton);

            toggleButton = new AppBarToggleButton();
            toggleButton.IsChecked = false;
            toggleButton.Icon = AppBarIcons.Highlight;
            toggleButton.Label = App.LocalizedResource.GetString("IDS_APPBAR_COMMENT_HIGHLIGHT");
            toggleButton.Click += HighlightButton_Click;
            this.mCommentCommandBar.PrimaryCommands.Add(toggleButton);

            toggleButton = new AppBarToggleButton();
            toggleButton.IsChecked = false;
            toggleButton.Icon = AppBarIcons.Strikeout;
            toggleButton.Label = App.LocalizedResource.GetString("IDS_APPBAR_COMMENT_STRIKEOUT");
            toggleButton.Click += StrikeoutButton_Click;
            this.mCommentCommandBar.PrimaryCommands.Add(toggleButton);

            toggleButton = new AppBarToggleButton();
            toggleButton.IsChecked = false;
            toggleButton.Icon = AppBarIcons.Underline;
            toggleButton.Label = App.LocalizedResource.GetString("IDS_APPBAR_COMMENT_UNDERLINE");
            toggleButton.Click += UnderlineButton_Click;
            this.mCommentCommandBar.PrimaryCommands.Add(toggleButton);

            this.mCommandBar.Visibility = Visibility.Collapsed;
            this.mCommentCommandBar.Visibility = Visibility.Collapsed;

            // find command bar
            this.mFindCommandBar = new CommandBar();

            button = new AppBarButton();
            button.Label = App.LocalizedResource.GetString("IDS_APPBAR_PREVIOUS");
            button.Icon = AppBarIcons.Previous;
            button.Click += FindPrevious_Click;
            this.mFindCommandBar.PrimaryCommands.Add(button);

            button = new AppBarButton();
            button.Label = App.LocalizedResource.GetString("IDS_APPBAR_NEXT");
            button.Icon = AppBarIcons.Next;
            button.Click += FindNext_Click;
            this.mFindCommandBar.PrimaryCommands.Add(button);

            this.mFindCommandBar.Visibility = Visibility.Collapsed;

            // Until the first tap on the document, BottomAppBar is the collapsed main bar.
            this.BottomAppBar = this.mCommandBar;

            this.mTextFinder = this.mDocViewManager.GetTextFinder();
            this.mTextFinder.RegisterFindClient(this);

            this.documentGrid.Tapped += DocumentWindow_Tapped;
        }

        /// <summary>
        /// With the find panel open, a tap only closes it. Otherwise it toggles the main bar and
        /// the page number panel; the thumbnail slider joins them only in documents of more than
        /// five pages, so a 6-page document shows it and a 5-page one does not.
        /// </summary>
        private void DocumentWindow_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (this.FindPanel.Visibility == Visibility.Visible)
            {
                this.CloseFindBar();
                return;
            }

            if (this.BottomAppBar.Visibility != Visibility.Visible)
            {
                // The lock or comments button is set up again each time the bar is shown.
                this.ConfigureLockedCommentsButton();
                this.BottomAppBar = this.mCommandBar;
                this.BottomAppBar.Visibility = Visibility.Visible;
                this.pageNumberPanel.Visibility = Visibility.Visible;
                if (this.mDocument.NumPages > 5)
                {
                    this.ThumbnailSlider.Visibility = Visibility.Visible;
                }
            }
            else
            {
                this.BottomAppBar.Visibility = Visibility.Collapsed;
                this.ThumbnailSlider.Visibility = Visibility.Collapsed;
                this.pageNumberPanel.Visibility = Visibility.Collapsed;
            }
        }

        private void DocumentWindow_SizeChanged(object sender, SizeChangedEventArgs e)
        {
        }

        #endregion

        #region Thumbnail Scrubber

        /// <summary>
        /// Thumbnails are 195 by 195, set on Pages before the first thumbnail is read. The slider
        /// runs over page indices 0 to NumPages - 1, so a one-page document gets the range 0 to 0.
        /// The pointer handlers are added with handledEventsToo set, because the Slider marks its
        /// own pointer events handled.
        /// </summary>
        private void SetupThumbnailView()
        {
            this.mDocument.Pages.ThumbnailSize = new Size(195, 195);
            this.ThumbnailImage.Source = (((System.Collections.IList)this.mDocument.Pages)[0] as ARComponentDll.Page).Thumbnail;
            this.ThumbnailSlider.ValueChanged += ThumbnailSlider_ValueChanged;
            this.ThumbnailSlider.Minimum = 0;
            this.ThumbnailSlider.Maximum = this.mDocument.NumPages - 1;
            this.ThumbnailSlider.AddHandler(UIElement.PointerPressedEvent, new Windows.UI.Xaml.Input.PointerEventHandler(ThumbnailSlider_PointerPressed), true);
            this.ThumbnailSlider.AddHandler(UIElement.PointerReleasedEvent, new Windows.UI.Xaml.Input.PointerEventHandler(ThumbnailSlider_PointerReleased), true);
            this.SetThumbnailBindings();
        }

        private void ThumbnailSlider_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            // The preview panel is shown only while the slider is pressed.
            this.ThumbnailPanel.Visibility = Visibility.Visible;
        }

        private void ThumbnailSlider_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            this.ThumbnailPanel.Visibility = Visibility.Collapsed;
            // The value is read before the rebinding, because rebinding resets it to the view's
            // current page; dragging gave the slider a local value, which replaced the OneWay
            // binding.
            int pageNumber = (int)this.ThumbnailSlider.Value;
            this.SetThumbnailBindings();
            this.documentView.CurrentPageNumber = pageNumber;
        }

        /// <summary>
        /// OneWay from documentView.CurrentPageNumber, so the slider follows scrolling but moving
        /// it does not scroll; the release handler does that.
        /// </summary>
        private void SetThumbnailBindings()
        {
            var binding = new Binding();
            binding.Source = this.documentView;
            binding.ElementName = "documentView";
            binding.Path = new PropertyPath("CurrentPageNumber");
            binding.Mode = BindingMode.OneWay;
            this.ThumbnailSlider.SetBinding(RangeBase.ValueProperty, binding);
        }

        /// <summary>
        /// Shows the thumbnail and label for the slider position while dragging; the label's %1$d
        /// becomes the 1-based number, so index 4 shows 5. Out-of-range values and a closed
        /// document are ignored.
        /// </summary>
        private void ThumbnailSlider_ValueChanged(object sender, RangeBaseValueChangedEventArgs e)
        {
            int pageIndex = (int)e.NewValue;
            if (pageIndex >= 0 && this.mDocument != null && pageIndex < this.mDocument.NumPages)
            {
                this.ThumbnailImage.Source = (((System.Collections.IList)this.mDocument.Pages)[pageIndex] as ARComponentDll.Page).Thumbnail;
                string text = App.LocalizedResource.GetString("IDS_SCRUBBER_THUMBNAIL_PAGE");
                pageIndex++;
                text = text.Replace("%1$d", pageIndex.ToString());
                this.ThumbnailText.Text = text;
            }
        }

        #endregion

        #endregion

        #region ITextFinder

        /// <summary>
        /// Called by the text finder when a search ends. Every status except CompleteMatchFound
        /// ends the progress state here, and CompleteNoMatch also shows a not-found dialog with a
        /// single OK command.
        /// </summary>
        async void ARComponentDll.ITextFinder.OnSearchComplete(ARComponentDll.FindStatus status)
        {
            if (status != ARComponentDll.FindStatus.CompleteMatchFound)
            {
                this.HideSearchProgress();
            }

            if (status == ARComponentDll.FindStatus.CompleteNoMatch)
            {
                var resourceLoader = App.LocalizedResource;
                string title = resourceLoader.GetString("IDS_APPBAR_NOT_FOUND_TITLE");
                string message = resourceLoader.GetString("IDS_APPBAR_NOT_FOUND_MESSAGE");
                string okStr = resourceLoader.GetString("IDS_OK_STR");
                var md = new Windows.UI.Popups.MessageDialog(message, title);
                md.Commands.Add(new Windows.UI.Popups.UICommand(okStr));
                await md.ShowAsync();
            }
        }

        #endregion

        #region Progress UI

        /// <summary>
        /// Called at the start of every search: hides the page number panel, disables the find
        /// buttons and the search box, and restarts the 500 ms timer. A search that completes first
        /// stops the timer through HideSearchProgress, so the popup never shows.
        /// </summary>
        private void ShowSearchProgressDelayed()
        {
            // Hide the page navigation controls while a search is running
            this.pageNumberPanel.Visibility = Windows.UI.Xaml.Visibility.Collapsed;

            this.EnableDisableFindButtons(false);
            this.FindTextBox.IsEnabled = false; // disable the typing in box in case spamming of button happens

            // starts search progress popup timer after specified delay
            this.StopSearchTimer();
            this.mSearchTimer = new DispatcherTimer();
            this.mSearchTimer.Interval = TimeSpan.FromMilliseconds(mSearchProgressDisplayDelayInMilliSeconds);
            this.mSearchTimer.Tick += mSearchTimer_Tick;
            this.mSearchTimer.Start();
        }

        private void EnableDisableFindButtons(bool enable)
        {
            // Only AppBarButton commands are switched; other command types in the find bar are
            // left as they are.
            foreach (var btn in this.mFindCommandBar.PrimaryCommands)
            {
                var appBarButton = btn as AppBarButton;
                if (appBarButton != null)
                {
                    appBarButton.IsEnabled = enable;
                }
            }
        }

        /// <summary>
        /// Can be called with no timer running; it also unhooks Tick so a stopped timer keeps no
        /// handler.
        /// </summary>
        private void StopSearchTimer()
        {
            if (this.mSearchTimer != null)
            {
                this.mSearchTimer.Stop();
                this.mSearchTimer.Tick -= mSearchTimer_Tick;
                this.mSearchTimer = null;
            }
        }

        /// <summary>
        /// Fires once: the timer is stopped before the popup shows. The back button is enabled so
        /// GoBack can close the find bar, and with it the popup.
        /// </summary>
        void mSearchTimer_Tick(object sender, object e)
        {
            this.StopSearchTimer();
            this.mSearchProgress = ProgressPopup.Instance;
            this.mSearchProgress.Show(LocalizedStrings.IDS_FIND_PROGRESS_STR);
            this.IsBackButtonEnabled = true;         // user can cancel the search
        }

        /// <summary>
        /// Reverses ShowSearchProgressDelayed and also stops a pending timer, so it is correct
        /// whether the popup has appeared or not.
        /// </summary>
        void HideSearchProgress()
        {
            // Show the page navigation controls
            this.pageNumberPanel.Visibility = Windows.UI.Xaml.Visibility.Visible;

            this.FindTextBox.IsEnabled = true;
            this.EnableDisableFindButtons(true);

            this.StopSearchTimer();

            if (this.mSearchProgress != null)
            {
                this.mSearchProgress.Hide();
                this.mSearchProgress = null;
            }
        }

        #endregion

        #region Find
        private void FindButton_Click(object sender, object e)
        {
            this.OpenFindBar();
        }

        /// <summary>
        /// Hides the main bar and the slider while the find panel is open; the Tapped handler added
        /// here is removed by CloseFindBar.
        /// </summary>
        private void OpenFindBar()
        {
            this.BottomAppBar.Visibility = Visibility.Collapsed;
            this.ThumbnailSlider.Visibility = Visibility.Collapsed;
            this.FindPanel.Visibility = Visibility.Visible;
            this.FindTextBox.Focus(FocusState.Programmatic);
            this.FindTextBorder.Tapped += FindTextBorder_Tapped;
        }

        /// <summary>
        /// Undoes OpenFindBar and the find command bar of a search: the main bar comes back with
        /// the page controls.
        /// </summary>
        private void CloseFindBar()
        {
            this.FindTextBorder.Tapped -= FindTextBorder_Tapped;
            this.FindPanel.Visibility = Visibility.Collapsed;
            if (this.mFindCommandBar != null)
            {
                this.mFindCommandBar.Visibility = Visibility.Collapsed;
            }

            // Also shows the page number again and ends any search progress.
            this.HideSearchProgress();

            // The lock or comments button is refreshed before the main bar comes back.
            this.ConfigureLockedCommentsButton();
            this.BottomAppBar = this.mCommandBar;
            this.BottomAppBar.Visibility = Visibility.Visible;
        }

        private void FindTextBorder_Tapped(object sender, TappedRoutedEventArgs e)
        {
            this.FindTextBox.Focus(FocusState.Programmatic);
            // Marking the tap handled keeps it from bubbling further and reaching other tap
            // handlers.
            e.Handled = true;
        }

        /// <summary>
        /// Every key release enables the find buttons only when the trimmed text is non-empty.
        /// Enter with such text starts a forward search from the current page and shows the find
        /// bar in place of the main bar; text of only spaces trims to empty, so nothing is
        /// searched.
        /// </summary>
        async private void Find_KeyUp(object sender, KeyRoutedEventArgs e)
        {
            Action action = () =>
            {
                this.EnableDisableFindButtons(this.FindTextBox.Text.Trim().Length > 0);
                if (e.Key == VirtualKey.Enter)
                {
                    // only search when atleast 1 character is there in search text
                    string searchText = FindTextBox.Text.Trim();
                    if (searchText.Length > 0)
                    {
                        // Focus moves to the view before the search, so the search box no longer
                        // holds it.
                        this.documentView.Focus(FocusState.Programmatic); //  workaround to shift cursor focus from textbox
                        ShowSearchProgressDelayed();
                        this.mTextFinder.FindText(searchText, this.mDocViewManager.CurrentPageNum, false);
                        this.BottomAppBar = this.mFindCommandBar;
                        this.BottomAppBar.Visibility = Visibility.Visible;
                    }
                }
            };
            await SafeCall.Invoke(action);
        }

        async private void FindPrevious_Click(object sender, RoutedEventArgs e)
        {
            Action action = () =>
            {
                ShowSearchProgressDelayed();
                // The third argument is true here and false for FindNext, and both start from the
                // current page with the trimmed search text.
                this.mTextFinder.FindText(this.FindTextBox.Text.Trim(), this.mDocViewManager.CurrentPageNum, true);
            };
            await SafeCall.Invoke(action);
        }

        async private void FindNext_Click(object sender, RoutedEventArgs e)
        {
            Action action = () =>
            {
                ShowSearchProgressDelayed();
                this.mTextFinder.FindText(this.FindTextBox.Text.Trim(), this.mDocViewManager.CurrentPageNum, false);
            };
            await SafeCall.Invoke(action);
        }

        #endregion

        #region AppBar Button Clicks
        async private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            await this.SaveDocument();
        }

        async private void SaveAsButton_Click(object sender, RoutedEventArgs e)
        {
            await this.SaveAsPDFAsync();
            // Save As may have moved the document to a file that allows comments, so the button is
            // set up again.
            this.ConfigureLockedCommentsButton();
        }

        #region Export PDF | Share
        async private void ExportPDFButton_Click(object sender, RoutedEventArgs e)
        {
            Func<Task> action = async () =>
            {
                await this.DoWorkflowItem(HomeScreen.RalleLio.ExportPDFControl.Execute, false);
            };
            await SafeCall.Invoke(action);
        }

        async private void ShareButton_Click(object sender, RoutedEventArgs e)
        {
            Func<Task> action = async () =>
            {
                await this.DoWorkflowItem(HomeScreen.RalleLio.ShareFile.Execute, true);
            };

            await SafeCall.Invoke(action);
        }

        /// <summary>
        /// Runs an upload workflow on mFile only after PromptForSaveBeforeUploadAsync agrees; a
        /// clean document passes without a dialog.
        /// </summary>
        private async Task DoWorkflowItem(Func<IFile, Task> action, bool isShare)
        {
            if (await this.PromptForSaveBeforeUploadAsync(isShare))
            {
                // Share link raises DataRequested on this view too: the page's own share of the
                // document stays out until the workflow ends.
                var dataTransferManager = DataTransferManager.GetForCurrentView();
                dataTransferManager.DataRequested -= OnShareSourceDataRequested;
                try
                {
                    await action(this.mFile);
                }
                finally
                {
                    // The share handler is hooked again only while a document is still open, since
                    // closing removed it and must not be undone.
                    if (this.mDocument != null)
                    {
                        dataTransferManager.DataRequested += OnShareSourceDataRequested;
                    }
                }
            }
        }

        /// <summary>
        /// For a dirty document, offers Save (id 0) or Cancel (id 1): the workflow proceeds only
        /// when the save succeeds, and a cancel or dismissed dialog stops it. The title depends on
        /// whether the workflow is a share.
        /// </summary>
        private async Task<bool> PromptForSaveBeforeUploadAsync(bool isShare)
        {
            return await this._PromptForSaveAsync(async () =>
            {
                bool result = false;
                var title = isShare ? LocalizedStrings.IDS_SHARE_LINK_LABEL : LocalizedStrings.IDS_EXPORTPDF_COMMAND_LABEL;
                var message = LocalizedStrings.IDS_CLOUD_UPLOAD_DIALOG_STR;
                var cancel = LocalizedStrings.IDS_SAVEAS_BUTTON_CANCEL;
                var save = LocalizedStrings.IDS_SAVEAS_BUTTON_SAVE;
                IUICommand cmd = await Utils.ShowMessageDialogAsync(title, message, new UICommand(save, null, 0), new UICommand(cancel, null, 1));
                if (cmd != null)
                {
                    switch ((int)cmd.Id)
                    {
                        case 0:
                            result = await this.SaveDocument();
                            break;

                        case 1:
                            result = false;
                            break;
                    }
                }

                return result;
            });
        }
        #endregion

        #region Bookmarks
        private void BookmarksButton_Click(object sender, object e)
        {
            // One panel is made per opened document; CloseDocumentAndUninit sets the field back to
            // null.
            if (this.mBookmarksPanel == null)
            {
                this.mBookmarksPanel = new BookmarksPanel(mDocument);
            }
            Debug.Assert(mBookmarksPanel != null);

            // The main bar is closed and hidden before the panel opens over the page.
            this.BottomAppBar.IsOpen = false;
            this.BottomAppBar.Visibility = Windows.UI.Xaml.Visibility.Collapsed;

            this.mBookmarksPanel.IsOpen = true;
        }
        #endregion

        #region View Mode

        /// <summary>
        /// Flips between single page and continuous; the clicked button's icon shows the mode now
        /// in effect, and the zoom is reset after every switch.
        /// </summary>
        private void ViewModeButton_Click(object sender, object e)
        {
            var button = sender as AppBarButton;
            if (this.documentView.ViewMode == ARComponentDll.PDFViewMode.SinglePage)
            {
                this.documentView.ViewMode = ARComponentDll.PDFViewMode.Continuous;
                if (button != null)
                {
                    button.Icon = AppBarIcons.ContinuousPageViewMode;
                }
            }
            else
            {
                this.documentView.ViewMode = ARComponentDll.PDFViewMode.SinglePage;
                if (button != null)
                {
                    button.Icon = AppBarIcons.SinglePageViewMode;
                }
            }


            this.documentView.ResetToDefaultZoomState();
        }

        #endregion

        #region Comment Button
        private void CommentButton_Click(object sender, object e)
        {
            // The comment bar takes the main bar's place; GoBack brings the main bar back.
            this.BottomAppBar = this.mCommentCommandBar;
            this.BottomAppBar.Visibility = Visibility.Visible;
        }
        #endregion

        #region Lock Button
        /// <summary>
        /// The same checks as LockButton_Click: a file that can take comments gets the comments
        /// button, any other the lock, which explains why and offers Save As.
        /// </summary>
        private void ConfigureLockedCommentsButton()
        {
            // All four must hold for commenting: not a temporary file, not an external file, not
            // read-only, and permitted by the document. A read-only file, for instance, gets the
            // lock.
            bool canComment = !this.mDocument.IsTemporaryFile &&
                              !Files.External.ExternalLocalFileSource.Instance.IsExternalFile(this.mFile) &&
                              !this.mDocument.IsReadOnlyFile &&
                              DocumentUtils.IsCommentCreationPermitted(this.mDocument);

            // Both handlers are removed before one is added, so repeated calls leave exactly one
            // Click handler on the button.
            this.mLockedCommentsButton.Click -= CommentButton_Click;
            this.mLockedCommentsButton.Click -= LockButton_Click;
            if (canComment)
            {
                this.mLockedCommentsButton.Icon = AppBarIcons.Comments;
                this.mLockedCommentsButton.Label = App.LocalizedResource.GetString("IDS_APPBAR_COMMENT");
                this.mLockedCommentsButton.Click += CommentButton_Click;
            }
            else
            {
                this.mLockedCommentsButton.Icon = AppBarIcons.Lock;
                this.mLockedCommentsButton.Label = App.LocalizedResource.GetString("IDS_APPBAR_LOCKED");
                this.mLockedCommentsButton.Click += LockButton_Click;
            }
        }

        /// <summary>
        /// The checks run in a set order: a temporary or external file offers Save As first, then a
        /// read-only file does, and only then are missing comment permissions explained with a
        /// plain OK dialog. The button is set up again afterwards, since Save As may have changed
        /// the file.
        /// </summary>
        async private void LockButton_Click(object sender, object e)
        {
            // Temporary, external and read-only files have to be saved as a copy before they can be commented
            if (this.mDocument.IsTemporaryFile || Files.External.ExternalLocalFileSource.Instance.IsExternalFile(this.mFile))
            {
                var title = App.LocalizedResource.GetString("IDS_FILE_ATTRIB_TEMPORARY_DIALOG_TITLE");
                var message = App.LocalizedResource.GetString("IDS_FILE_ATTRIB_COMMENTS_SAVE_AS_DIALOG_STR");
                await this.PromptForSaveAsAsync(title, message);
            }
            else if (this.mDocument.IsReadOnlyFile)
            {
                // show custom dialog for read-only
                var title = App.LocalizedResource.GetString("IDS_FILE_ATTRIB_READ_ONLY_DIALOG_TITLE");
                var message = App.LocalizedResource.GetString("IDS_FILE_ATTRIB_COMMENTS_SAVE_AS_DIALOG_STR");
                await this.PromptForSaveAsAsync(title, message);
            }
            else if (!DocumentUtils.IsCommentCreationPermitted(this.mDocument))
            {
                // when permission states comment creation not-enabled do not even try to save
                var title = App.LocalizedResource.GetString("IDS_DOC_PERMISSIONS_DIALOG_TITLE");
                var message = App.LocalizedResource.GetString("IDS_DOC_PERMISSIONS_COMMENTS_DIALOG_STR");
                var ok = App.LocalizedResource.GetString("IDS_OK_STR");
                var dialog = new MessageDialog(message, title);
                dialog.Commands.Add(new UICommand(ok));
                await dialog.ShowAsync();
            }
            this.ConfigureLockedCommentsButton();
        }
        #endregion

        #region Comment Toolbar

        /// <summary>
        /// Each comment tool button passes itself and its CommentType to ActivateCommentingTool.
        /// </summary>
        private void NoteButton_Click(object sender, object e)
        {
            ActivateCommentingTool(sender as AppBarToggleButton, ARComponentDll.CommentType.StickyNote);
        }

        private void HighlightButton_Click(object sender, object e)
        {
            ActivateCommentingTool(sender as AppBarToggleButton, ARComponentDll.CommentType.Highlight);
        }

        private void StrikeoutButton_Click(object sender, object e)
        {
            ActivateCommentingTool(sender as AppBarToggleButton, ARComponentDll.CommentType.Strikeout);
        }

        private void UnderlineButton_Click(object sender, object e)
        {
            ActivateCommentingTool(sender as AppBarToggleButton, ARComponentDll.CommentType.Underline);
        }

        private void ActiveToolResetHandler(ARComponentDll.CommentType commentType)
        {
            // The engine's reset only needs the toggle buttons unchecked; the CommentType it
            // passes is not used.
            this.ResetCommentButtons();
        }

        /// <summary>
        /// Every primary command of the comment bar is cast to AppBarToggleButton by the foreach,
        /// so the bar must hold only toggle buttons. Returns early before any document has been
        /// opened.
        /// </summary>
        private void ResetCommentButtons()
        {
            /* This method is also used to reset
             * the comment buttons upon deselect of tool */
            if (this.mCommentCommandBar == null)
            {
                return;
            }

            foreach (AppBarToggleButton cmd in this.mCommentCommandBar.PrimaryCommands)
            {
                cmd.IsChecked = false;
            }
        }

        /// <summary>
        /// Only one tool button stays checked: all are unchecked before the clicked one is checked
        /// and the engine is told the tool.
        /// </summary>
        private void ActivateCommentingTool(AppBarToggleButton button, ARComponentDll.CommentType commentType)
        {
            this.ResetCommentButtons();
            button.IsChecked = true;
            this.mDocViewManager.NotifyToolSelected(commentType);
            this.ShowHintMessage(commentType);
        }

        /// <summary>
        /// Unchecks the buttons and tells the engine no tool is selected; GoBack calls this before
        /// hiding the comment bar.
        /// </summary>
        private void DeactivateCommentingTool()
        {
            this.ResetCommentButtons();
            this.mDocViewManager.NotifyToolDeselected();
        }

        /// <summary>
        /// A hint is shown at most three times per tool: stored counts 0, 1 and 2 show it and are
        /// saved as 1, 2 and 3, and from 3 on nothing is shown. The count is incremented for a type
        /// without a hint too.
        /// </summary>
        private void ShowHintMessage(ARComponentDll.CommentType commentType)
        {
            var count = Preferences.GetCommentingToolHintCount(commentType);
            if (count < 3)
            {
                switch (commentType)
                {
                    case ARComponentDll.CommentType.StickyNote:
                        ShowHintMessage("IDS_ADDSTICKYNOTE_INSTRUCTION", "mp_hint_note.png");
                        break;

                    case ARComponentDll.CommentType.Highlight:
                        ShowHintMessage("IDS_HIGHLIGHT_INSTRUCTION", "mp_hint_highlight.png");
                        break;

                    case ARComponentDll.CommentType.Strikeout:
                        ShowHintMessage("IDS_STRIKEOUT_INSTRUCTION", "mp_textstrikeout_md_n_dk.png");
                        break;

                    case ARComponentDll.CommentType.Underline:
                        ShowHintMessage("IDS_UNDERLINE_INSTRUCTION", "mp_underlinetext_md_n_dk.png");
                        break;

                    default:
                        break;
                }

                Preferences.SetCommentingToolHintCount(commentType, ++count);
            }
        }

        private void ShowHintMessage(string stringID, string iconFileName)
        {
            // The hint is shown centered with the given localized string and icon, then its text
            // margin and height are set.
            var hint = ARHintPopup.ShowFromID(stringID, iconFileName, ARHintPopup.PositionType.Center);
            // since we have one line of text, grow the hint to match the page icon and
            // pull the icon point toward the text.
            hint.HintTextMargin = new Thickness(-2, -2, (0x08 * 4), 0);
            hint.Height = 0x14 * 4 + 4;     // +4 is the margin on top & bottom
        }
        #endregion

        #region Semantic Zoom

        private void ViewChangeStarted(object sender, SemanticZoomViewChangedEventArgs e)
        {
        }

        private void ViewChangeCompleted(object sender, SemanticZoomViewChangedEventArgs e)
        {
        }

        /// <summary>
        /// Always reads false and ignores any assignment, as does CanSemanticZoomChangeViews.
        /// </summary>
        private bool IsSemanticZoomEnabled
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        private bool CanSemanticZoomChangeViews
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        private void HideZoomControl()
        {
        }

        private void DocumentView_PointerMoved(object sender, PointerRoutedEventArgs e)
        {
        }

        #endregion
        #endregion

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///JalvoZa/DocumentWindow.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.pageRoot = (global::JalvoZa.Controls.PlatformPage)this.FindName("pageRoot");
            this.documentGrid = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("documentGrid");
            this.FindPanel = (global::Windows.UI.Xaml.Controls.StackPanel)this.FindName("FindPanel");
            this.progressOverlay = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("progressOverlay");
            this.mDownloadView = (global::JalvoZa.Controls.FileProgressView)this.FindName("mDownloadView");
            this.progressRing = (global::Windows.UI.Xaml.Controls.ProgressRing)this.FindName("progressRing");
            this.progressMessage = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("progressMessage");
            this.FindTextBorder = (global::Windows.UI.Xaml.Controls.Border)this.FindName("FindTextBorder");
            this.FindTextBox = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("FindTextBox");
            this.documentView = (global::JalvoZa.DocumentView)this.FindName("documentView");
            this.pageControlsGrid = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("pageControlsGrid");
            this.ThumbnailPanel = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("ThumbnailPanel");
            this.pageControlsSecondRow = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("pageControlsSecondRow");
            this.pageNumberPanel = (global::Windows.UI.Xaml.Controls.StackPanel)this.FindName("pageNumberPanel");
            this.ThumbnailSlider = (global::Windows.UI.Xaml.Controls.Slider)this.FindName("ThumbnailSlider");
            this.PageCount = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("PageCount");
            this.PageNumberBorder = (global::Windows.UI.Xaml.Controls.Border)this.FindName("PageNumberBorder");
            this.PageNumberEdit = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("PageNumberEdit");
            this.SinglePageNumber = (global::Windows.UI.Xaml.Controls.Border)this.FindName("SinglePageNumber");
            this.PageNumber = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("PageNumber");
            this.ThumbnailImage = (global::Windows.UI.Xaml.Controls.Image)this.FindName("ThumbnailImage");
            this.ThumbnailText = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("ThumbnailText");

            this.Connect(1, this.FindTextBox);
            this.Connect(2, this.PageNumberBorder);
            this.Connect(3, this.PageNumberEdit);
        }

        /// <summary>
        /// Connect
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Connect(int connectionId, object target)
        {
            // InitializeComponent connects the ids: 1 the find box, 2 the page number border, 3 the
            // page number TextBox.
            switch (connectionId)
            {
                // Id 1 sends key releases in the find box to Find_KeyUp.
                case 1:
                    {
                        var element = (UIElement)target;
                        element.KeyUp += this.Find_KeyUp;
                    }
                    break;
                // Id 2 lets a tap on the page number border start editing.
                case 2:
                    {
                        var element = (UIElement)target;
                        element.Tapped += this.PageNumber_Tapped;
                    }
                    break;
                // Id 3 attaches the key, focus, context menu and text handlers of the page number
                // TextBox.
                case 3:
                    {
                        var element = (UIElement)target;
                        element.KeyUp += this.PageNumber_KeyUp;
                        element = (UIElement)target;
                        element.GotFocus += this.PageNumber_GotFocus;
                        element = (UIElement)target;
                        element.LostFocus += this.PageNumber_LostFocus;
                        var element1 = (TextBox)target;
                        element1.ContextMenuOpening += this.PageNumber_ContextMenuOpening;
                        element1 = (TextBox)target;
                        element1.TextChanged += this.PageNumber_TextChanged;
                    }
                    break;
            }
            // Marks the content as loaded, the same flag InitializeComponent checks.
            this._contentLoaded = true;
        }
    }
}
