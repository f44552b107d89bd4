/*
 * Builds the content of a save-as dialog: a file name box and a list of places to save to.
 * GetDialogInstance creates the GenericDialog. When the dialog completes with the primary button,
 * the control checks the name, adds an extension if needed, and resolves the destination folder
 * from the path the container gives for the source. It then handles a name clash by refusing, or
 * by erasing the existing file after a yes/no alert, and passes the folder and name to the
 * caller's handler. Any other result calls that handler with nulls. Failures show a flyout alert,
 * re-enable the buttons and complete the dialog's deferral without hiding the dialog.
 */
using Adobe.Utils;
using Adobe.Utils.Async;
using Adobe.Utils.Files;
using JalvoZa.Controls;
using Files;
using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.Devices.Sensors;
using Windows.Graphics.Display;
using Windows.Storage;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Animation;
using System.IO;

namespace JalvoZa
{
    public sealed partial class SaveAsDialogControl : UserControl
    {
        /// <summary>
        /// Returns mSource, which HandleSelectionAsync may replace with the file from the temp-file
        /// delegate, so it can differ from the file given to the constructor.
        /// </summary>
        public Files.IFile Source { get { return mSource; } }

        /// <summary>
        /// Each call makes a new dialog and subscribes it. Alerts, resets and deferral completion
        /// all use the most recent dialog. ResetSaveDialogPostError uses mSaveAsDialog without a
        /// null check, so this must run before a save.
        /// </summary>
        public GenericDialog GetDialogInstance()
        {
            this.mSaveAsDialog = new GenericDialog();
            this.mSaveAsDialog.Completed += this.saveAsDialog_Completed;
            return this.mSaveAsDialog;
        }

        /// <summary>
        /// Called with a real folder and name to save, or with both null by DispatchCancel to
        /// signal a cancel.
        /// </summary>
        public readonly DestinationSelectionHandlerDelegate mDestinationSelectionHandler;

        /// <summary>
        /// May be null; then the current source is saved unchanged.
        /// </summary>
        public readonly SwitchToUpdatedTemporaryFileDelegate mSwitchToUpdatedTempFile;

        public delegate void SaveStartedEventDelegate(CancellationToken cancellationToken);

        /// <summary>
        /// Raised just before the write: after any replace confirmation, but before an existing
        /// file is erased.
        /// </summary>
        public event SaveStartedEventDelegate SaveStarted;

        public delegate Task DestinationSelectionHandlerDelegate(object sender, Files.IFolder destinationFolder, string destinationFileName);

        public delegate Task<Files.IFile> SwitchToUpdatedTemporaryFileDelegate();

        /// <summary>
        /// Holds the bar's visibility while the dialog hides it; null means there is nothing to
        /// restore.
        /// </summary>
        private Visibility? mCommandBarVisibility;

        /// <summary>
        /// May be null on a device without the sensor; the layout then never adapts to orientation.
        /// </summary>
        private SimpleOrientationSensor mOrientationSensor;

        /// <summary>
        /// Shared by setup and save, so both get a cancellation token and the same exception
        /// handler.
        /// </summary>
        private readonly CancellableAsyncPattern mCancellableAsyncPattern = new CancellableAsyncPattern();

        private GenericDialog mSaveAsDialog;

        private Files.IFile mSource;

        /// <summary>
        /// The name field starts with the source's name (its extension is added back on save),
        /// and the places offered are the phone, the SD card, the cloud and OneDrive; the ones
        /// not available are taken out when the control is loaded (SetupFilePicker).
        /// </summary>
        public SaveAsDialogControl(Files.IFile source, DestinationSelectionHandlerDelegate destinationSelectionHandler, SwitchToUpdatedTemporaryFileDelegate switchToUpdatedTempFile)
        {
            this.InitializeComponent();

            mSource = source;
            mDestinationSelectionHandler = destinationSelectionHandler;
            mSwitchToUpdatedTempFile = switchToUpdatedTempFile;
            mCancellableAsyncPattern.ExceptionHandler = ShowAlertExceptionHandler;
            mOrientationSensor = SimpleOrientationSensor.GetDefault();

            // A source named "report.pdf" gives "report".
            mFileName.Text = Path.GetFileNameWithoutExtension(source.FileName);

            mPlacesList.Items.Add(new DestinationListItem(LocalizedStrings.IDS_PHONE_LABEL, new InternalStorageDestination()));
            mPlacesList.Items.Add(new DestinationListItem(LocalizedStrings.IDS_SDCARD_LABEL, new SDCardDestination()));
            mPlacesList.Items.Add(new DestinationListItem(LocalizedStrings.IDS_DOCUMENT_CLOUD_SHORT_LABEL, new global::WelroFen.Reader.RalleLioDestination()));
            mPlacesList.Items.Add(new DestinationListItem(LocalizedStrings.IDS_ONEDRIVE_LABEL, new global::OneDrive.Reader.OneDriveDestination()));

            // Setup waits for Loaded because it reads the page's command bar and awaits
            // availability checks.
            this.Loaded += OnLoaded;
            this.Unloaded += OnUnloaded;
        }

        /// <summary>
        /// Puts the page's command bar back as SetupFilePicker found it, and stops following the
        /// orientation.
        /// </summary>
        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            if (mOrientationSensor != null)
            {
                // Unsubscribing stops a control that is no longer loaded from changing layout when
                // the device turns.
                mOrientationSensor.OrientationChanged -= mOrientationSensor_OrientationChanged;
            }

            var bottomBar = BottomBar;
            if (bottomBar != null && mCommandBarVisibility.HasValue)
            {
                bottomBar.Visibility = mCommandBarVisibility.Value;
                mCommandBarVisibility = null;
            }
        }

        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (mOrientationSensor != null)
            {
                // Subscribing before setup lets orientation changes during the availability checks
                // still adjust the layout.
                mOrientationSensor.OrientationChanged += mOrientationSensor_OrientationChanged;
            }
            await mCancellableAsyncPattern.ExecuteTask(SetupFilePicker);
        }

        /// <summary>
        /// Sensor events can arrive off the UI thread, so the layout changes are marshalled through
        /// the dispatcher.
        /// </summary>
        private async void mOrientationSensor_OrientationChanged(SimpleOrientationSensor sender, SimpleOrientationSensorOrientationChangedEventArgs args)
        {
            switch (args.Orientation)
            {
                case SimpleOrientation.NotRotated:
                case SimpleOrientation.Rotated180DegreesCounterclockwise:
                    // App is held in portrait mode
                    await Dispatcher.RunAsync(CoreDispatcherPriority.High, () => AdjustUIForPortraitX());
                    break;
                case SimpleOrientation.Rotated90DegreesCounterclockwise:
                case SimpleOrientation.Rotated270DegreesCounterclockwise:
                    // App is held in landscape mode, and must be adjusted to shown properly
                    await Dispatcher.RunAsync(CoreDispatcherPriority.High, () => AdjustUIForLandscapeX());
                    break;
                // Face up, face down and unknown values keep the current layout.
                case SimpleOrientation.Faceup:
                case SimpleOrientation.Facedown:
                default:
                    break;
            }
        }

        /// <summary>
        /// Null when the window content is not a Frame, or the frame's content is not a Page.
        /// </summary>
        private static AppBar BottomBar
        {
            get
            {
                var rootFrame = Window.Current.Content as Frame;
                var page = rootFrame?.Content as Page;
                return page?.BottomAppBar;
            }
        }

        /// <summary>
        /// Only the primary button saves. Any other result is treated as a cancel and reported to
        /// the handler with nulls.
        /// </summary>
        private async void saveAsDialog_Completed(GenericDialog sender, GenericDialogResult res)
        {
            if (res == GenericDialogResult.Primary)
            {
                await ContinueSave();
            }
            else
            {
                await DispatchCancel();
            }
        }

        private async Task ContinueSave()
        {
            // Running under the shared pattern gives the save a token, and routes thrown errors to
            // ShowAlertExceptionHandler.
            await mCancellableAsyncPattern.ExecuteTask(HandleDestinationSelection);
        }

        /// <summary>
        /// Rethrowing after the reset lets the pattern's handler show the error. The finally block
        /// hides the progress panel in every outcome, success included.
        /// </summary>
        private async Task HandleDestinationSelection(CancellationToken cancellationToken)
        {
            try
            {
                await HandleSaveAs(cancellationToken);
            }
            catch
            {
                // A failed save gives the buttons and the primary click's deferral back, so the
                // dialog can be used again once the error is shown.
                ResetSaveDialogPostError();
                throw;
            }
            finally
            {
                mProgress.Visibility = Visibility.Collapsed;
            }
        }

        private async Task HandleSaveAs(CancellationToken cancellationToken)
        {
            // No selection, for example when every place was removed as unavailable, is treated as
            // a cancel.
            var item = this.mPlacesList.SelectedItem as DestinationListItem;

            if (item == null)
            {
                await DispatchCancel();
                return;
            }

            var destination = item.Destination;

            // filename
            string destinationFileName = this.mFileName.Text.Trim();
            // Completing the deferral without hiding keeps the dialog open.
            if (string.IsNullOrEmpty(destinationFileName))
            {
                // user can't save an empty string...cancel operation
                CompleteSaveDeferral(false);
                return;
            }

            // now we need to ensure we have an extension, if the user did not provide
            var extension = Path.GetExtension(destinationFileName).ToLower();
            // An extension is added only when none was typed. Typing "scan" for source "a.pdf"
            // gives "scan.pdf".
            if (string.IsNullOrWhiteSpace(extension))
            {
                // same file type as source file
                extension = Path.GetExtension(this.mSource.FileName).ToLower();

                // for browser files, we might not have an extension...find one!
                if (string.IsNullOrWhiteSpace(extension))
                {
                    extension = FileTypeUtils.GetExtensionForMimeType(this.mSource.MimeType);
                }

                // found one
                if (!string.IsNullOrWhiteSpace(extension))
                {
                    destinationFileName += extension;
                }
            }

            // check to see if it is a valid file extension
            if (!destination.SupportsFileType(extension))
            {
                await DisplayErrorAlert(LocalizedStrings.IDS_SAVEAS_BAD_EXTENSION_MESSAGE);
                ResetSaveDialogPostError();
                return;
            }

            // The folder path the container resolves for the source is created or found under its
            // root. A null path becomes an empty array before AssureFolder is called.
            IUserFilesContainer container = await destination.GetUserFilesContainerAsync(cancellationToken);

            var resolvedPath = await container.GetFolderPathAsync(this.mSource, cancellationToken);
            var resolvedArray = resolvedPath ?? new string[0];
            var rootFolder = await container.GetRootFolderAsync(cancellationToken);
            var destinationFolder = await rootFolder.AssureFolder(resolvedArray, cancellationToken);

            if (destinationFolder == null)
            {
                // This throw is not caught here; the caller resets the dialog and the progress
                // panel.
                throw new InvalidOperationException();
            }

            // update our new default location
            Preferences.DefaultSaveAsPlace = destination.PrefsValue;

            // From here on, every early return calls ResetSaveDialogPostError to re-enable the
            // buttons. A thrown error is reset by HandleDestinationSelection.
            this.mSaveAsDialog.EnableButtons(false);
            this.mProgress.Visibility = Windows.UI.Xaml.Visibility.Visible;

            // A non-null result is treated as an item already using that name.
            var fileItem = await destinationFolder.AssureItem(destinationFileName, cancellationToken);

            if (fileItem != null)
            {
                var existingFile = fileItem as Files.IFile;
                if (existingFile == null)
                {
                    // the name is taken by a folder
                    await DisplayErrorAlert(LocalizedStrings.IDS_SAVEAS_FOLDER_ERR);
                    ResetSaveDialogPostError();
                    return;
                }

                // make sure we don't overwrite the source
                if (existingFile.SameItem(this.mSource))
                {
                    await DisplayErrorAlert(LocalizedStrings.IDS_SAVEAS_SAME_FILE_ERR);
                    ResetSaveDialogPostError();
                    return;
                }

                // put up save as alert
                var save = await DisplayYesNoAlert(LocalizedStrings.IDS_SAVEAS_REPLACE);
                if (!save)
                {
                    ResetSaveDialogPostError();
                    return;
                }

                // In this branch SaveStarted is raised only after the user agreed to replace the
                // file. In the else branch it is raised at once.
                if (this.SaveStarted != null)
                {
                    this.SaveStarted(cancellationToken);
                }

                // erase the target file now
                var deleteSuccess = await this.EraseFile(existingFile, cancellationToken);
                if (!deleteSuccess)
                {
                    ResetSaveDialogPostError();
                    return;
                }
                existingFile = null;
            }
            else
            {
                if (this.SaveStarted != null)
                {
                    this.SaveStarted(cancellationToken);
                }
            }

            await HandleSelectionAsync(destinationFolder, destinationFileName);
        }

        /// <summary>
        /// Returns true once the file is deleted. On any exception, including a cancellation from
        /// the token checks, it shows an alert and returns false. The message comes from the
        /// exception, with the in-use string passed to GetDisplayMessage. When a local storage file
        /// exists, it is first recreated in its folder with ReplaceExisting, and then the item is
        /// deleted.
        /// </summary>
        private async Task<bool> EraseFile(Files.IFile existingFile, CancellationToken cancellationToken)
        {
            string displayMessage;
            try
            {
                StorageFile existing;
                var existingStorageFile = await existingFile.GetLocalFileAsync(cancellationToken);
                if (existingStorageFile != null)
                {
                    // we are trying to overwrite an existing file, so delete it first
                    var existingParentFolder = await existingStorageFile.GetParentAsync();
                    // Cancellation is checked after each awaited step. The resulting exception is
                    // caught below and reported as a failed erase.
                    cancellationToken.ThrowIfCancellationRequested();

                    // Hope that the WP platform holds updated document file open for writing.
                    // There's no way to force a new open on a Storage handle
                    // if there's a problem, hopefully we'll get a file in use error
                    existing = await existingParentFolder.CreateFileAsync(existingFile.FileName, CreationCollisionOption.ReplaceExisting);
                }
                else
                {
                    existing = null;
                }

                // Delete the existing file from storage
                await existingFile.DeleteAsync();
                cancellationToken.ThrowIfCancellationRequested();

                // we are done with these now
                return true;
            }
            catch (Exception ex)
            {
                // The message is built here, and the alert is shown after the catch block has
                // ended.
                displayMessage = ex.GetDisplayMessage(LocalizedStrings.IDS_SAVEAS_IN_USE_MESSAGE);
            }

            await DisplayErrorAlert(displayMessage);

            return false;
        }

        /// <summary>
        /// Shows the progress panel while the handler runs and then restores the panel's previous
        /// state. On success this method neither hides the dialog nor completes the deferral nor
        /// re-enables the buttons. On failure it shows the message and resets the dialog.
        /// </summary>
        private async Task HandleSelectionAsync(Files.IFolder destinationFolder, string destinationFileName)
        {
            var saveDisplayState = mProgress.Visibility;
            string displayMessage;

            try
            {
                mProgress.Visibility = Visibility.Visible;

                // The swap happens before the handler runs, so a handler reading Source sees the
                // replacement file.
                if (mSwitchToUpdatedTempFile != null)
                {
                    // If formfields were modified, mSource is replaced.
                    mSource = await mSwitchToUpdatedTempFile();
                }

                // Uses the current mSource to perform the actual save.
                await mDestinationSelectionHandler(this, destinationFolder, destinationFileName);
                return;
            }
            catch (Exception ex)
            {
                // No fallback text is passed here, unlike in EraseFile.
                displayMessage = ex.GetDisplayMessage(null);
            }
            finally
            {
                mProgress.Visibility = saveDisplayState;
            }

            await DisplayErrorAlert(displayMessage);

            ResetSaveDialogPostError();
        }

        /// <summary>
        /// Re-enables the buttons and completes any pending deferral without hiding the dialog, so
        /// the user can correct the input and try again.
        /// </summary>
        internal void ResetSaveDialogPostError()
        {
            mSaveAsDialog.EnableButtons(true);
            CompleteSaveDeferral(false);
        }

        /// <summary>
        /// With hide false the dialog stays open. The deferral is cleared after Complete, so a
        /// second call does not complete it again. Nothing happens before GetDialogInstance has
        /// run.
        /// </summary>
        public void CompleteSaveDeferral(bool hide)
        {
            if (this.mSaveAsDialog != null)
            {
                if (hide)
                {
                    this.mSaveAsDialog.Hide();
                }

                if (this.mSaveAsDialog.ContentDialogDeferral != null)
                {
                    this.mSaveAsDialog.ContentDialogDeferral.Complete();
                    this.mSaveAsDialog.ContentDialogDeferral = null;
                }
            }
        }

        private Task<bool> DisplayYesNoAlert(string localizedMessage)
        {
            return DisplayAlert(localizedMessage, false);
        }

        private Task DisplayErrorAlert(string localizedMessage)
        {
            return DisplayAlert(localizedMessage, true);
        }

        /// <summary>
        /// Hides the progress panel while the alert is up and restores its earlier state
        /// afterwards. The flag is inverted into isYesNo: an error alert gets a single close
        /// button, and its result is ignored by DisplayErrorAlert.
        /// </summary>
        private async Task<bool> DisplayAlert(string localizedMessage, bool showSuccessButton)
        {
            var saveDisplayState = mProgress.Visibility;

            try
            {
                mProgress.Visibility = Visibility.Collapsed;

                return await ShowFlyoutAlert(LocalizedStrings.IDS_SAVEAS_ALERT_TITLE, localizedMessage, !showSuccessButton);
            }
            finally
            {
                mProgress.Visibility = saveDisplayState;
            }
        }

        /// <summary>
        /// Returns true for Yes or Close and false for No. A flyout dismissed without a button
        /// gives false for a yes/no alert and true for a single-button alert. A button click sets
        /// its result first and then hides the flyout. The Closed handler's TrySetResult then has
        /// no effect, so the click's answer wins.
        /// </summary>
        private async Task<bool> ShowFlyoutAlert(string title, string message, bool isYesNo = false)
        {
            var alertConfirm = new TaskCompletionSource<bool>();

            var alertFlyout = new Windows.UI.Xaml.Controls.Flyout();
            alertFlyout.Placement = Windows.UI.Xaml.Controls.Primitives.FlyoutPlacementMode.Top;

            // The flyout is attached to this control, and each call replaces the flyout attached
            // before.
            Flyout.SetAttachedFlyout(this, alertFlyout);

            var outerGrid = new Grid();

            // In landscape the alert is 150 pixels narrower than the window. On a 800-pixel-wide
            // window it is 650 wide.
            if (DisplayInformation.GetForCurrentView().CurrentOrientation == DisplayOrientations.Landscape || DisplayInformation.GetForCurrentView().CurrentOrientation == DisplayOrientations.LandscapeFlipped)
                outerGrid.Width = Window.Current.Bounds.Width - 150.0;  // File Dropdown in Landscape Mode
            else
                outerGrid.Width = Window.Current.Bounds.Width;

            Grid layoutGrid = new Grid();
            layoutGrid.HorizontalAlignment = HorizontalAlignment.Stretch;
            layoutGrid.Margin = new Thickness(15.0, 0.0, 15.0, 15.0);
            // There are two equal columns. Title and message span both, Yes goes in column 0, and
            // No in column 1.
            layoutGrid.ColumnDefinitions.Add(new ColumnDefinition());
            layoutGrid.ColumnDefinitions.Add(new ColumnDefinition());
            layoutGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            layoutGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            layoutGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            outerGrid.Children.Add(layoutGrid);

            var alertTitle = new TextBlock();
            var alertMessage = new TextBlock();

            // Both buttons are always created, but No is placed and added only for a yes/no alert.
            var closeAlert = new Button();
            var noAlert = new Button();

            alertTitle.Text = title;
            alertMessage.Text = message;

            if (!isYesNo)
            {
                closeAlert.Content = LocalizedStrings.IDS_SAVEAS_BUTTON_CLOSE_ALERT.ToLower(); ;
            }
            else
            {
                closeAlert.Content = LocalizedStrings.IDS_SAVEAS_BUTTON_YES.ToLower();
                noAlert.Content = LocalizedStrings.IDS_SAVEAS_BUTTON_NO.ToLower();
            }

            closeAlert.HorizontalAlignment = HorizontalAlignment.Stretch;
            noAlert.HorizontalAlignment = HorizontalAlignment.Stretch;

            closeAlert.Click +=
                (object s, RoutedEventArgs e) =>
                {
                    alertFlyout.Hide();
                    alertConfirm.TrySetResult(true);
                };

            noAlert.Click +=
                (object s, RoutedEventArgs e) =>
                {
                    alertFlyout.Hide();
                    alertConfirm.TrySetResult(false);
                };

            alertFlyout.Closed += (object s, object e) =>
                {
                    if (isYesNo)
                    {
                        alertConfirm.TrySetResult(false);
                    }
                    else
                    {
                        // this condition is if the alert is a "success" alert
                        // NOT the save alert, so we close the dialog in this case.
                        alertConfirm.TrySetResult(true);
                    }
                };

            alertTitle.Style = this.Resources["FlyoutTitleStyle"] as Style;
            alertMessage.Style = this.Resources["FlyoutMessageStyle"] as Style;

            alertTitle.SetValue(Grid.RowProperty, 0);
            alertTitle.SetValue(Grid.ColumnProperty, 0);
            alertTitle.SetValue(Grid.ColumnSpanProperty, 2);

            alertMessage.SetValue(Grid.RowProperty, 1);
            alertMessage.SetValue(Grid.ColumnProperty, 0);
            alertMessage.SetValue(Grid.ColumnSpanProperty, 2);

            closeAlert.SetValue(Grid.RowProperty, 2);
            closeAlert.SetValue(Grid.ColumnProperty, 0);

            if (isYesNo)
            {
                noAlert.SetValue(Grid.RowProperty, 2);
                noAlert.SetValue(Grid.ColumnProperty, 1);
            }

            layoutGrid.Children.Add(alertTitle);
            layoutGrid.Children.Add(alertMessage);
            layoutGrid.Children.Add(closeAlert);

            if (isYesNo)
            {
                // The 10-pixel inner margins leave a 20-pixel gap between Yes and No.
                closeAlert.Margin = new Thickness(0.0, 0.0, 10.0, 0.0);
                noAlert.Margin = new Thickness(10.0, 0.0, 0.0, 0.0);
                layoutGrid.Children.Add(noAlert);
            }

            alertFlyout.Content = outerGrid;
            alertFlyout.Content.Transitions = new TransitionCollection();
            alertFlyout.Content.Transitions.Add(new PaneThemeTransition() { Edge = Windows.UI.Xaml.Controls.Primitives.EdgeTransitionLocation.Bottom });

            Flyout.ShowAttachedFlyout(this);

            // Completes only when a button is clicked or the flyout closes.
            return await alertConfirm.Task;
        }

        /// <summary>
        /// Used by the shared pattern for errors that escape setup or save. It shows a message
        /// dialog, not a flyout.
        /// </summary>
        private Task ShowAlertExceptionHandler(Exception ex)
        {
            return Utils.ShowExceptionMessageDialogAsync(ex, null);
        }

        async Task DispatchCancel()
        {
            // Null folder and name are the cancel signal for the handler.
            await mDestinationSelectionHandler.Invoke(this, null, null);
        }
    }
}
