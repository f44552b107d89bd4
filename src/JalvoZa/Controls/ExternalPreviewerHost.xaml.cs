/*
 * Downloads a file when needed, hands it to the system launcher with the application picker shown,
 * and then leaves the page. Navigation by type cannot carry the file, so NavigateTo stores it in a
 * static property that OnLoaded takes and clears. Unloading the page cancels a pending download
 * through the CancellableAsyncPattern.
 */
namespace JalvoZa.Controls
{
    using System;
    using Files;
    using Windows.Storage;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Navigation;
    using Windows.System;
    using System.Threading.Tasks;
    using System.Threading;
    using Windows.UI.Xaml;
    using Adobe.Utils.Async;

    internal sealed partial class ExternalLauncher : PlatformPage
    {
        private static IFile File { get; set; }

        public ExternalLauncher()
        {
            this.InitializeComponent();
            mCancellable = new CancellableAsyncPattern();
            this.Loaded += OnLoaded;
            this.Unloaded += OnUnloaded;
        }

        public static void NavigateTo(IFile file)
        {
            var frame = Windows.UI.Xaml.Window.Current.Content as Frame;
            // Without a root Frame the call returns before storing the file, so nothing is
            // launched.
            if (frame == null)
            {
                return;
            }

            File = file;
            frame.Navigate(typeof(ExternalLauncher));
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (File == null)
            {
                return;
            }

            // Clearing the static first means a later load of the page with no new NavigateTo does
            // nothing.
            var file = File;
            File = null;
            mCancellable.ExecuteTask(cancellationToken => DownloadIfNeededAsync(file, cancellationToken));
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            mCancellable.CancelPendingTasks();
        }

        private async Task DownloadIfNeededAsync(IFile file, CancellationToken cancellationToken)
        {
            try
            {
                var localFile = await mDownloadView.DownloadIfNeededAsync(file, cancellationToken);

                var options = new LauncherOptions { DisplayApplicationPicker = true };
                await Launcher.LaunchFileAsync(localFile, options);
            }
            finally
            {
                // Leave is reached whether the launch completes, the download throws or the token
                // is cancelled.
                Leave();
            }
        }

        private readonly CancellableAsyncPattern mCancellable;
    }
}
