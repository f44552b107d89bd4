/*
 * An account panel that puts sign-in and sign-out commands on the hosting page's bottom app bar
 * and opens the sign-in and subscription pages. On load it refreshes the account info through a
 * cancellable task pattern, and unloading cancels whatever that pattern still has running. Button
 * visibility is recomputed on load and through a watcher given the account info, the "IsSignedIn"
 * property name and UpdateButtons. Sign-out first shows an OK/Cancel dialog whose text depends on
 * which background file operations are still running, then signs out and refreshes the account
 * info.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Adobe.Files.Background;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace HomeScreen
{
    public partial class MyAccount : Grid, IPlaceView
    {
        private readonly Adobe.Utils.Async.CancellableAsyncPattern mCancellableAsyncPattern;
        private Adobe.Utils.PropertyWatcher<bool> mWatcher;

        public MyAccount()
        {
            InitializeComponent();
            mCancellableAsyncPattern = new Adobe.Utils.Async.CancellableAsyncPattern();
            // The watcher is given the property name as a string, so renaming IsSignedIn on the
            // account type would not be caught at compile time.
            mWatcher = new Adobe.Utils.PropertyWatcher<bool>(mAccountInfo, "IsSignedIn", UpdateButtons);
            Loaded += OnLoaded;
            // Both Loaded handlers are attached, so the buttons get a visibility as soon as the
            // control loads, without waiting for the account refresh to finish.
            Loaded += UpdateButtons;
            Unloaded += OnUnloaded;
        }

        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Running the refresh through the pattern, not awaiting it directly, lets OnUnloaded
            // cancel it if the control leaves the tree first.
            await mCancellableAsyncPattern.ExecuteTask(UpdateStatus);
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            mCancellableAsyncPattern.CancelPendingTasks();
        }

        private void OnStorageClick(object sender, RoutedEventArgs e)
        {
            // If the window content is not a Frame, the click does nothing.
            var rootFrame = Window.Current.Content as Frame;
            if (rootFrame != null)
            {
                rootFrame.Navigate(typeof(SubscribeRalleLioPage));
            }
        }

        private void OnExportPDFClick(object sender, RoutedEventArgs e)
        {
            var rootFrame = Window.Current.Content as Frame;
            if (rootFrame != null)
            {
                rootFrame.Navigate(typeof(SubscribeExportPDFPage));
            }
        }

        private void OnAcrobatBasicClick(object sender, RoutedEventArgs e)
        {
            var rootFrame = Window.Current.Content as Frame;
            if (rootFrame != null)
            {
                rootFrame.Navigate(typeof(SubscribePDFPackPage));
            }
        }

        /// <summary>
        /// Shared by OnLoaded and the sign-out flow; the token comes from the cancellable pattern.
        /// </summary>
        private async Task UpdateStatus(CancellationToken cancellationToken)
        {
            await mAccountInfo.Update(cancellationToken);
        }

        /// <summary>
        /// Both overloads only adapt event handler signatures to the parameterless UpdateButtons.
        /// </summary>
        void UpdateButtons(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        void UpdateButtons(object sender, RoutedEventArgs e)
        {
            UpdateButtons();
        }

        void SignIn()
        {
            var rootFrame = Window.Current.Content as Frame;
            if (rootFrame != null)
            {
                rootFrame.Navigate(typeof(SignInPage));
            }
        }

        public Account AccountInfo
        {
            get { return mAccountInfo; }
            set { mAccountInfo = value; }
        }

        /// <summary>
        /// The checks run in order: no active operation gives the plain description; active
        /// operations with no active save give the pending-conversions text; an active
        /// ModifyCloudFile gives the pending-save text.
        /// </summary>
        static string GetWarningMessage(Adobe.Files.Background.BackgroundFileOpList backgroundOps)
        {
            if (!HasActiveBackgroundOperations(backgroundOps))
            {
                return JalvoZa.LocalizedStrings.IDS_SIGN_OUT_DESCRIPTION_STR;
            }

            if (!HasActiveSaveOperations(backgroundOps))
            {
                return JalvoZa.LocalizedStrings.IDS_SIGN_OUT_WITH_PENDING_CONVERSIONS;
            }

            return JalvoZa.LocalizedStrings.IDS_SIGN_OUT_WITH_PENDING_SAVE;
        }

        static bool HasActiveBackgroundOperations(Adobe.Files.Background.BackgroundFileOpList backgroundOps)
        {
            var opRecord = backgroundOps.FindOne(IsActive);
            return opRecord != null;
        }

        /// <summary>
        /// Only kComplete, kCancelled and kDeleted count as finished; any other state counts as
        /// active.
        /// </summary>
        static bool IsActive(Adobe.Files.Background.BackgroundFileOpRecord record)
        {
            bool active;
            switch (record.State)
            {
                case Adobe.Files.Background.BackgroundFileOpState.kComplete:
                case Adobe.Files.Background.BackgroundFileOpState.kCancelled:
                case Adobe.Files.Background.BackgroundFileOpState.kDeleted:
                    active = false;
                    break;
                default:
                    active = true;
                    break;
            }
            return active;
        }

        static bool HasActiveSaveOperations(Adobe.Files.Background.BackgroundFileOpList backgroundOps)
        {
            var opRecord = backgroundOps.FindOne(IsActiveSave);
            return opRecord != null;
        }

        static bool IsActiveSave(Adobe.Files.Background.BackgroundFileOpRecord record)
        {
            var type = record.BackgroundFileOp.GetType();
            bool activeSave;
            // The type must match exactly, so a subclass of ModifyCloudFile is not treated as a
            // save.
            if (type == typeof(WelroFen.Files.ModifyCloudFile))
            {
                activeSave = IsActive(record);
            }
            else
            {
                activeSave = false;
            }
            return activeSave;
        }

        /// <summary>
        /// With no WelroFen instance both buttons stay collapsed.
        /// </summary>
        void UpdateButtons()
        {
            var welroFen = WelroFen.Reader.ReaderWelroFenInstance.Instance;
            // When an instance exists, exactly one of the two buttons is visible, chosen by
            // SignedIn.
            SignInButton.Visibility = (welroFen != null && !welroFen.SignedIn) ? Visibility.Visible : Visibility.Collapsed;
            SignOutButton.Visibility = (welroFen != null && welroFen.SignedIn) ? Visibility.Visible : Visibility.Collapsed;
        }

        #region IPlaceView
        System.Threading.Tasks.Task IPlaceView.ViewStarting(JalvoZa.Controls.PlatformPage page, System.Threading.CancellationToken cancellationToken)
        {
            // If the bottom app bar is not a CommandBar, no buttons are added and the method still
            // completes.
            var bar = page.BottomAppBar as CommandBar;
            if (bar != null)
            {
                var primary = bar.PrimaryCommands;
                primary.Add(SignInButton);
                primary.Add(SignOutButton);
            }

            // Nothing here awaits, so an already completed task is returned.
            return Task.FromResult(true);
        }
        #endregion

        #region SignIn
        private AppBarButton SignInButton
        {
            get
            {
                // The button is created on first access, starts collapsed until UpdateButtons
                // runs, and gets its Click handler only once.
                if (mSignInButton == null)
                {
                    mSignInButton = JalvoZa.AppBarButtonFactory.NewRalleLioSignInButton();
                    mSignInButton.Visibility = Visibility.Collapsed;

                    mSignInButton.Click += OnSignInClick;
                }

                return mSignInButton;
            }
        }

        AppBarButton mSignInButton;

        private async void OnSignInClick(object sender, RoutedEventArgs e)
        {
            await JalvoZa.Util.SafeCall.Invoke(SignIn);
        }
        #endregion

        #region SignOut
        private AppBarButton SignOutButton
        {
            get
            {
                // Built the same way as the sign-in button: created lazily, starting collapsed,
                // with its handler attached once.
                if (mSignOutButton == null)
                {
                    mSignOutButton = JalvoZa.AppBarButtonFactory.NewRalleLioSignOutButton();
                    mSignOutButton.Visibility = Visibility.Collapsed;

                    mSignOutButton.Click += OnSignOutClick;
                }

                return mSignOutButton;
            }
        }

        AppBarButton mSignOutButton;

        private async void OnSignOutClick(object sender, RoutedEventArgs e)
        {
            await JalvoZa.Util.SafeCall.Invoke(ConfirmAndSignOut);
        }

        private async Task ConfirmAndSignOut()
        {
            var welroFen = WelroFen.Reader.ReaderWelroFenInstance.Instance;
            // The signed-in state is checked again at click time, so a stale visible button does
            // nothing once signed out.
            if (welroFen != null && welroFen.SignedIn)
            {
                // The warning is based on the instance's Conversions list.
                string warningMessage = GetWarningMessage(welroFen.Conversions);
                var shouldContinue = await JalvoZa.Utils.ShowOkCancelAsync(JalvoZa.LocalizedStrings.IDS_SIGN_OUT_STR, warningMessage);
                // When the user cancels, nothing is signed out and nothing is refreshed.
                if (shouldContinue)
                {
                    // SignOut does not take the token; only the refresh after it can be cancelled
                    // by unloading.
                    await mCancellableAsyncPattern.ExecuteTask(async cancellationToken =>
                    {
                        await welroFen.SignOut();
                        await UpdateStatus(cancellationToken);
                    });
                }
            }
        }
        #endregion

    }
}
