using Adobe.Utils;
using JalvoZa.Analytics;
using JalvoZa.Common;
using JalvoZa.Controls;
using Files.External;
using HomeScreen;
using JalvoZa.Recent;
using JalvoZa.Util;
using JalvoZa.Wp8Conversion;
using WelroFen.Reader;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Activation;
using Windows.ApplicationModel.Core;
using Windows.ApplicationModel.Resources;
using Windows.Globalization;
using Windows.Graphics.Display;
using Windows.Storage;
using Windows.UI;
using Windows.UI.ApplicationSettings;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;


namespace JalvoZa
{
    using Windows.Foundation;
    using Windows.Data.Pdf;
    using Windows.UI.Input;
    using ARComponentDll;
    using Files;


    /// <summary>
    /// Provides application-specific behavior to supplement the default Application class.
    /// </summary>
    sealed partial class App : Application
    {
        /// <summary>
        /// NaN marks "not read yet", so the DPI is read and the change handler attached only for
        /// the first window created.
        /// </summary>
        private float mLogicalDPI = float.NaN;
        private readonly ARComponentDll.App mApp;
        private Frame mRootFrame;
        private RecentFilesList mRecentFilesList;

        public App()
        {
            Debug.Assert(UIThread.IsUIThread);
            this.InitializeComponent();
            Resuming += OnResuming;
            Suspending += OnSuspending;
            UnhandledException += OnUnhandledException;
            mApp = new ARComponentDll.App();
            mApp.GetLocalizedString = GetLocalizedString;
            // Left null on purpose; it is assigned on the first activation, and that check relies
            // on it starting out null.
            mApp.CustomDispatchedHandler = null;
            mApp.GetLogicalDPI = GetLogicalDPI;
            mApp.GetAuthorNameAsync = JalvoZa.Comments.AuthorNameDialog.Display;
            mApp.CreateNoteAsync = CreateNoteAsync;
            mApp.EditNoteAsync = EditNoteAsync;
            mApp.ShowDocumentContextMenuAsync = JalvoZa.Comments.DocumentEditContextMenu.Instance.ShowAsync;
            mApp.CancelDocumentContextMenu = JalvoZa.Comments.DocumentEditContextMenu.Instance.Cancel;
            mApp.ShowCommentContextMenuAsync = JalvoZa.Comments.CommentEditContextMenu.Instance.ShowAsync;
            mApp.CancelCommentContextMenu = JalvoZa.Comments.CommentEditContextMenu.Instance.Cancel;
            mApp.ShowTextSelectionContextMenuRectAsync = JalvoZa.Comments.TextSelectionContextMenu.Instance.ShowAsync;
            mApp.ShowTextSelectionContextMenuPointAsync = JalvoZa.Comments.TextSelectionContextMenu.Instance.ShowAsync;
            mApp.DisplayMessage = HandleNativeErrorMessage;
            mApp.ShowAlertAsync = ShowAlertAsync;
            mApp.GetAppSettings = () => { return Adobe.Utils.Settings.User; };
            mApp.GetAnalytics = () => { return JalvoZa.Analytics.ARAnalytics.Instance; };
            mApp.SelectColorAsync = SelectColorAsync;
            mApp.SelectOpacityAsync = SelectOpacityAsync;
            PlatformInit();
        }

        public static App Instance { get { return (App)Current; } }

        private async Task OnActivatedEvent(IActivatedEventArgs args)
        {
            var preferredLanguages = Windows.System.UserProfile.GlobalizationPreferences.Languages;
            // Only the first preferred language is checked, and only an exact "ja" matches; a tag
            // with a region part does not.
            if (preferredLanguages != null && preferredLanguages.Count > 0 && preferredLanguages[0].ToLower() == "ja")
            {
                // Overide resources for Japanese fonts
                Application.Current.Resources["ARTextBlockFontFamily"] = Application.Current.Resources["ARTextBlockFontFamilyWithFallback"];
                Application.Current.Resources["ARTextBlockSemiLightFontFamily"] = Application.Current.Resources["ARTextBlockSemiLightFontFamilyWithFallback"];
                Application.Current.Resources["PageTitleStyle"] = Application.Current.Resources["PageTitleStyleWithFallback"];
                Application.Current.Resources["PageHeaderStyle"] = Application.Current.Resources["PageHeaderStyleWithFallback"];
                Application.Current.Resources["TextNormalStyle"] = Application.Current.Resources["TextNormalStyleWithFallback"];
            }

            // Converts earlier settings and files before the recent files list below is built.
            await PlatformOnActivated(args);

            // Also started on resume; suspending stops it.
            JalvoZa.Analytics.ARAnalytics.Instance.StartMeasurementSession();
            JalvoZa.Analytics.ARAnalytics.Instance.TrackGlobal(JalvoZa.Analytics.Impl.ADMSMeasurement.EVENT_LAUNCH);

            // It's easier for this operation to take place here
            if (mRecentFilesList == null)
            {
                mRecentFilesList = new RecentFilesList();
            }

            // Wait until the native module gets started so that we can register the DispatchQueue callback
            // This also needs to take place before our Document Tilel gets created so that we can properly
            // handle security
            if (mApp.CustomDispatchedHandler == null)
            {
                // This runs only once per process: the handler starts out null in the constructor
                // and is set here on the first activation, before any document page is created.
                mApp.CustomDispatchedHandler = App.GetCustomDispatchedHandlerDelegate();
            }
        }

        protected override async void OnLaunched(LaunchActivatedEventArgs args)
        {
            await OnActivatedEvent(args);
#region RootFrame
            // Do not repeat app initialization when already running, just ensure that
            // the window is active
            if (args.PreviousExecutionState == ApplicationExecutionState.Running ||
                args.PreviousExecutionState == ApplicationExecutionState.Suspended)
            {
                // Suspended apps don't run Activated Code Path
                Window.Current.Activate();
                return;
            }

            // Create a Frame to act as the navigation context and navigate to the first page
            mRootFrame = CreateRootFrame();

            // Associate the frame with a SuspensionManager key                                
            SuspensionManager.RegisterFrame(mRootFrame, "AppFrame");
            // Opaque dark grey, ARGB 255, 65, 65, 65.
            mRootFrame.Background = new SolidColorBrush(Color.FromArgb(255, 65, 65, 65));

            // Only a process the system ended restores saved state; a user-closed or first launch
            // starts fresh.
            if (args.PreviousExecutionState == ApplicationExecutionState.Terminated)
            {
                // Restore the saved session state only when appropriate
                try
                {
                    await SuspensionManager.RestoreAsync();
                }
                catch (Exception)
                {
                    //Something went wrong restoring state.
                    //Assume there is no state and continue
                }
            }

            #region InitializeWelroFen
            // delayed initialize for WelroFen
            ReaderWelroFenInstance.GetInstanceAsync(CancellationToken.None);
            #endregion  
            // Content is non-null here only when restored navigation state put a page back in the
            // frame.
            if (mRootFrame.Content == null)
            {
                // When the navigation stack isn't restored navigate to the first page,
                // configuring the new page by passing required information as a navigation
                // parameter
                if (mRootFrame.Navigate(StartPageType) == false)
                {
                    throw new Exception("Failed to create the Start page");
                }
            }

            // Place the frame in the current Window
            Window.Current.Content = mRootFrame;
            // Ensure the current window is active
            Window.Current.Activate(); 
#endregion
            // Asks for the analytics choice once the start page is shown (from the third launch).
            await SafeCall.Invoke(() => JalvoZa.Analytics.ARAnalytics.Instance.CheckAndStartOptInWorkflowAsync());
        }

        protected override async void OnActivated(IActivatedEventArgs e)
        {
            // Exceptions thrown inside go to SafeCall instead of escaping this async void handler.
            await SafeCall.Invoke(() =>
            {
                ActivatedEventAdapter.Instance.OnActivated(e);
            });
        }

        protected override async void OnFileActivated(FileActivatedEventArgs args)
        {
            // Wrapped in SafeCall for the same reason as OnActivated, since async void cannot pass
            // exceptions to the caller.
            await SafeCall.Invoke(async () =>
            {
                CancellationToken cancellationToken = CancellationToken.None;
                // if something got launched via the activation contract ignore it until the modal dialog welcome screen goes away
                // we shouldn't be able to get here from another app but just in case we do we should ignore it if the welcome
                // screen is up, which if it's blocking means it isn't dismissable
                if (ModalDialog.IsNonDismissableDialogShowing)
                    return;

                await OnActivatedEvent(args);

                IReadOnlyList<IStorageItem> iReadOnlyStorageList = args.Files;
                // Only the first item is used; an empty list or a first item that is a folder
                // leaves storageFile null.
                StorageFile storageFile = (iReadOnlyStorageList.Count > 0 && iReadOnlyStorageList[0] is StorageFile) ? (StorageFile)iReadOnlyStorageList[0] : null;
                // A deleted file will cause storageFile to be null
                if (storageFile == null)
                    return;

                IFile iFile = await ExternalLocalFileSource.Instance.FromStorageFile(storageFile, cancellationToken);

                // we need to create a root frame when there is none yet
                if (mRootFrame == null)
                {
                    mRootFrame = CreateRootFrame();
                    SuspensionManager.RegisterFrame(mRootFrame, "AppFrame");
                    // A new frame has no restored state, so the start page is put under the
                    // document page that OpenFileAsync opens.
                    mRootFrame.Navigate(StartPageType);
                }
                //handle navigated to pdf reader already case for file activation , because we want to switch the file safely
                else if (mRootFrame.CurrentSourcePageType != typeof(DocumentWindow))
                {
                    // Steps back until the start page is on top or history runs out; if history
                    // runs out first, the start page is pushed below.
                    while (mRootFrame.CanGoBack && mRootFrame.CurrentSourcePageType != StartPageType)
                    {
                        mRootFrame.GoBack();
                    }

                    if (mRootFrame.CurrentSourcePageType != StartPageType)
                        mRootFrame.Navigate(StartPageType);
                }

                Window.Current.Content = mRootFrame;

                // Ensure the current window is active
                Window.Current.Activate();

                await OpenFileAsync(iFile, cancellationToken);
            });
        }

        public async Task OpenFileAsync(IFile iFile, CancellationToken cancellationToken)
        {
            // A null file is ignored without error.
            if (iFile == null)
                return;

            // The comparison is exact and case-sensitive, so an extension such as ".PDF" goes to
            // the external launcher instead of the viewer.
            if (iFile.GetFileType() == ".pdf")
            {
                await DocumentWindow.NavigateTo(iFile, cancellationToken);
            }
            else
            {
                ExternalLauncher.NavigateTo(iFile);
            }
        }

        #region ResumeAndSuspend
        private void OnResuming(object sender, Object e)
        {
            // Resuming does not go through activation, so the measurement session is restarted
            // here to pair with the stop in OnSuspending.
            JalvoZa.Analytics.ARAnalytics.Instance.StartMeasurementSession();
            JalvoZa.Analytics.ARAnalytics.Instance.TrackGlobal(JalvoZa.Analytics.Impl.ADMSMeasurement.EVENT_FOREGROUND);
        }

        private async void OnSuspending(object sender, SuspendingEventArgs e)
        {
            await SafeCall.Invoke(async () =>
            {
                // The deferral is taken before the first await so the system keeps the app alive
                // while state is saved.
                SuspendingDeferral deferral = e.SuspendingOperation.GetDeferral();
                try
                {
                    await SuspensionManager.SaveAsync();
                }
                catch (Exception)
                { }

                deferral.Complete();
                // Runs after the deferral completes, so it may not finish before the app is
                // suspended.
                JalvoZa.Analytics.ARAnalytics.Instance.TrackGlobal(JalvoZa.Analytics.Impl.ADMSMeasurement.EVENT_BACKGROUND);
                JalvoZa.Analytics.ARAnalytics.Instance.StopMeasurementSession();
            });
        }
        #endregion

        public static ResourceLoader LocalizedResource
        {
            get
            {
                return Adobe.Utils.Resources.ResourceLoader;
            }
        }

        public RecentFilesList RecentFiles
        {
            get
            {
                return mRecentFilesList;
            }
        }

        public string GetLocalizedString(string stringID)
        {
            return LocalizedResource.GetString(stringID);
        }

        protected override void OnWindowCreated(WindowCreatedEventArgs args)
        {
            // Later windows skip this, so DpiChanged is subscribed only once and the value tracks
            // the first view's display.
            if (Single.IsNaN(mLogicalDPI))
            {
                DisplayInformation di = DisplayInformation.GetForCurrentView();
                mLogicalDPI = di.LogicalDpi;
                di.DpiChanged += OnDpiChanged;
            }
        }

        private void OnDpiChanged(DisplayInformation sender, object args)
        {
            mLogicalDPI = sender.LogicalDpi;
        }

        public float GetLogicalDPI()
        {
            // Returns NaN if called before any window has been created.
            return mLogicalDPI;
        }

        #region Error reporting
        // A normal Func<string, ErrorLevel, string> can't get passed across the synchronous WinRT boundary, so we call it via a level of indirection
        // that allows us to store it as a property.
        private void HandleNativeErrorMessage(string localizedMessage, ARComponentDll.ErrorLevel errorLevel, string errorStr)
        {
            if (errorStr != null && errorStr.Length > 0)
            {
                /* STRING-WARNING:
                Two levels of indirection: we're just formatting the architecture error. */
                localizedMessage = localizedMessage.Replace("%s", errorStr);
            }

            (NativeErrorMessageHandler ?? DefaultNativeErrorMessageHandler)(localizedMessage, errorLevel);
        }

        public Action<string, ARComponentDll.ErrorLevel> NativeErrorMessageHandler { get; set; }

        private void DefaultNativeErrorMessageHandler(string localizedMessage, ARComponentDll.ErrorLevel errorLevel)
        {
            string title = this.DisplayName;
            // Only major and minor levels are shown; any other level is dropped without notice.
            if (errorLevel == ErrorLevel.kRBErrorMajor)
            {
                Utils.ShowMessageDialogAsync(title, localizedMessage);
            }
            else if (errorLevel == ErrorLevel.kRBErrorMinor)
            {
                Utils.ShowToastNotification(title, localizedMessage);
            }
        }
        #endregion

        private IAsyncOperation<PopupResponse> CreateNoteAsync(
            string author,
            object boxedDate,
            Color innerColor,
            Color outerColor)
        {
            // The native side passes the date boxed; a null box becomes a null date.
            DateTimeOffset? date = (DateTimeOffset?)boxedDate;

            // An empty note: no replies, with editing, delete and copy on, and the final flag true
            // marks a new note.
            return JalvoZa.Comments.AnnotationPopup.Display(
                author,
                date,
                "",
                innerColor,
                outerColor,
                null,
                true,
                true,
                true,
                true)
                .AsAsyncOperation();
        }

        private IAsyncOperation<PopupResponse> EditNoteAsync(
            string author,
            object boxedDate,
            string content,
            Color innerColor,
            Color outerColor,
            IList<ARComponentDll.AnnotReply> replies,
            bool allowEditing,
            bool allowDelete,
            bool allowCopy)
        {
            DateTimeOffset? date = (DateTimeOffset?)boxedDate;

            return JalvoZa.Comments.AnnotationPopup.Display(
                author,
                date,
                content,
                innerColor,
                outerColor,
                replies,
                allowEditing,
                allowDelete,
                allowCopy,
                false)
                .AsAsyncOperation();
        }

        private IAsyncOperation<object> SelectColorAsync(
            object objHintDefaultColor,
            Color[] hintIncludeColors,
            Windows.Foundation.Point windowLocation)
        {
            // A box that does not hold a Color gives null rather than throwing.
            Color? hintDefaultColor = objHintDefaultColor as Color?;

            if (hintIncludeColors == null)
            {
                // The palette always receives an array, empty when no extra colours are given.
                hintIncludeColors = new Color[0];
            }

            return JalvoZa.Comments.ARColorPalette.Instance.Display(
                hintDefaultColor,
                hintIncludeColors,
                windowLocation).AsAsyncOperation<object>();
        }

        private IAsyncOperation<float> SelectOpacityAsync(float hintOpacity, object objHintDefaultColor, Windows.Foundation.Point screenPoint)
        {
            // As in SelectColorAsync, a box without a Color becomes null.
            Color? hintDefaultColor = objHintDefaultColor as Color?;

            return JalvoZa.Comments.AROpacityPicker.Instance.DisplayAsync(
                hintOpacity, 
                hintDefaultColor,
                screenPoint).AsAsyncOperation();
        }

        private IAsyncOperation<bool> ShowAlertAsync(string title, string content, string labelOK, string labelCancel)
        {
            var messageDialog = new MessageDialog(content, title);
            // Add commands and set their command ids
            messageDialog.Commands.Add(new UICommand(labelOK, null, 0));
            messageDialog.Commands.Add(new UICommand(labelCancel, null, 1));

            // Show the message dialog
            return messageDialog.ShowAsync().AsTask().ContinueWith((command) =>
            {
                // The cancel command carries id 1, so only the OK command (id 0) yields true;
                // closing the dialog any other way also yields false.
                return (int)command.Result.Id == 0;
            }).AsAsyncOperation();
        }

        // Handler for exception reporting for unhandled exceptions
        private static void OnUnhandledException(object sender, Windows.UI.Xaml.UnhandledExceptionEventArgs e)
        {
        }
        private void PlatformInit()
        {
            // The theme is read once at startup; changing the preference needs a restart to take
            // effect.
            this.RequestedTheme = Preferences.ThemeKind == Preferences.ThemeKindEnum.kDark ? ApplicationTheme.Dark : ApplicationTheme.Light;
        }

        private async Task PlatformOnActivated(IActivatedEventArgs args)
        {
            await ConvertWP8Data(CancellationToken.None);
        }

        public string DisplayName { get { return LocalizedResource.GetString("IDS_APP_NAME"); } }

        public Uri SupportForumUri { get { return new Uri("https://forums.reader.example/community/mobile"); } }

        private Frame CreateRootFrame()
        {
            // Every root frame, whether for launch or file activation, is built here so both have
            // the same overlay.
            return new ARFrame { OverlayContent = new UserControl() };
        }

        #region Area For WP8 Convert
        private Type StartPageType { get { return typeof(PivotStartPage); } }
        private async Task ConvertWP8Data(CancellationToken cancellationToken)
        {
            // Settings are converted and awaited before files are converted.
            await SettingsConverter.Convert();
            FilesConverter.Convert();
        }
        #endregion
    }
}
