using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace JalvoZa
{
    class NetworkErrorPage
    {
        /// <summary>
        /// Asynchronously wait until the network becomes available.
        /// In most cases it returns immediatly. If error is shown on screen return when user taps "Retry".
        /// If network is not available shows error on the screen and wait.
        /// </summary>
        /// <param name="cancellationToken">Used to cancel the wait.</param>
        /// <param name="webView">Web view to be used to show error inside of it.</param>
        public static async Task WaitForNetwork(WebView webView, CancellationToken cancellationToken)
        {
            // The network is checked again after every retry, so a tap while still offline loads
            // the error page again instead of returning.
            while (!Services.Utils.Network.IsAvailable)
            {
                var view = await NetworkErrorViewAdapter.CreateAsync(webView, cancellationToken);
                await view.Task;
            }
        }

        /// <summary>
        /// Asynchronously waits until network is available and returns True if it is available. Displays 
        /// a popup if network is not available until network is available or the cancellation token is cancelled.
        /// </summary>
        public static async Task<bool> WaitForNetwork(CancellationToken cancellationToken)
        {
            if (Services.Utils.Network.IsAvailable)
            {
                return true;
            }

            var webView = new WebView();
            var grid = new Grid()
            {
                Background = new SolidColorBrush(Colors.White)
            };
            grid.Children.Add(webView);

            var popup = new ModalDialog<bool>()
            {
                Child = grid,
                SetContentSize = ModalDialog<bool>.FullScreen,
                LightDismiss = null,
                BackgroundBrightness = 1.0,
                HideBottomAppBar = true,
                HideStatusBar = true
            };

            // The back button closes the popup with false; it does not complete the adapter's
            // task, which still waits for a retry tap or cancellation.
            popup.BackButtonHandler = () => popup.Done(false);

            var adapter = default(NetworkErrorViewAdapter);
            // Each pass builds a new adapter on the same web view, so the page is reloaded and a
            // fresh retry task is awaited.
            while (!Services.Utils.Network.IsAvailable)
            {
                var view = await NetworkErrorViewAdapter.CreateAsync(webView, cancellationToken);
                adapter = view;
                try
                {
                    // The popup is not awaited here; the loop goes on to await the adapter's task
                    // while the popup stays open.
                    popup.ShowAsync();
                    try
                    {
                        // False means the wait was cancelled rather than retried, so the method
                        // returns whatever the network state is at that moment.
                        if (!await adapter.Task)
                        {
                            return Services.Utils.Network.IsAvailable;
                        }
                    }
                    finally
                    {
                        // The popup is closed on both paths, including when awaiting the task
                        // throws.
                        popup.Done(true);
                    }
                }
                finally
                {
                    // Cancelling here completes the task if it is still pending; when it has
                    // already finished, SetResult skips it because the source is null.
                    adapter.Cancel();
                }
                adapter = null;
            }
            return true;
        }
    }
}
