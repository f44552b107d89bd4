using System;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Adobe.Utils.Async;

namespace JalvoZa
{
    /// <summary>
    /// Adapts the NetworkErrorView into a task-facing interface.
    /// </summary>
    class NetworkErrorViewAdapter
    {
        /// <summary>
        /// Asynchronous factory method.
        /// </summary>
        /// <param name="cancellationToken">Used to asynchronously cancel the task.</param>
        public static async Task<NetworkErrorViewAdapter> CreateAsync(WebView webView, CancellationToken cancellationToken)
        {
            var view = await NetworkErrorView.CreateAsync(webView, cancellationToken);
            return new NetworkErrorViewAdapter(view, cancellationToken);
        }

        private NetworkErrorViewAdapter(NetworkErrorView view, CancellationToken cancellationToken)
        {
            // The view raises this event for any navigation the page starts, so any link in the
            // error page counts as retry.
            view.RetryButton += RetryTapped;

            mTaskCompletionSource = new TaskCompletionSource<bool>();
            // The shutdown callback disposes the view when the task completes, so the view stays
            // alive only while the wait is pending.
            mTask = mTaskCompletionSource.AttachCompletionHandler(cancellationToken, () => ShutDown(view));
        }

        /// <summary>
        /// A task that is completed when the Retry button is pressed or when the adapter is cancelled.
        /// Will be null after (and thus not safe to access after) the task has completed.
        /// The result value is True if completed because Retry was pressed, and False if cancelled.
        /// </summary>
        public Task<bool> Task
        {
            get { return mTask; }
        }

        /// <summary>
        /// Cancels the wait by setting the result of the Task to False.
        /// If the task has already completed, does nothing.
        /// </summary>
        public void Cancel()
        {
            SetResult(false);
        }

        private void RetryTapped(NetworkErrorView sender)
        {
            SetResult(true);
        }

        private void SetResult(bool result)
        {
            // Clearing the field before completing makes a second call a no-op, so retry and
            // cancel racing or repeating never complete the source twice.
            if (mTaskCompletionSource != null)
            {
                var tcs = mTaskCompletionSource;
                mTaskCompletionSource = null;
                tcs.SetResult(() => result);
            }
        }

        private void ShutDown(NetworkErrorView view)
        {
            view.Dispose();
            // These are cleared after completion, which is why Task reads null once the wait has
            // ended.
            mTaskCompletionSource = null; // just in case
            mTask = null; // just in case
        }

        private TaskCompletionSource<bool> mTaskCompletionSource;
        private Task<bool> mTask;
    }
}
