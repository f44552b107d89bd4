using System;
using System.Threading;
using System.Threading.Tasks;
using Adobe.Utils.Wrappers;

namespace Adobe.Utils.Async
{
    /// <summary>
    /// Provides multiple cancellation with execption handling pattern
    /// 
    /// Cancellation token exception wrapped and don't passed to outer
    /// 
    /// If exception handler throw a new exception it will pass to outer pattern
    /// </summary>
    public class CancellableAsyncPattern : ExceptionWrapper
    {
        /// <summary>
        /// Cancellation token
        /// </summary>
        private MultiCancellation mMultiCancellation = new MultiCancellation();

        /// <summary>
        /// Execute the task with the ExceptionHandler pattern
        /// </summary>
        /// <param name="task">
        /// Task delegate
        /// </param>
        public async Task ExecuteTask(Func<CancellationToken, Task> task, params CancellationToken[] cancellationTokens)
        {
            // Set only by the general catch, so the handler is awaited after the try block has
            // been left.
            Task handlerTask = null;

            try
            {
                // Any job still running on this instance is cancelled before this one starts,
                // because MultiCancellation keeps one token source at a time.
                await mMultiCancellation.Execute(async multiToken => await task(multiToken), cancellationTokens);
            }
            catch (OperationCanceledException)
            {
                // Absorb cancellation safely
            }
            catch (Exception ex)
            {
                if (ExceptionHandler == null)
                {
                    // With no handler, the original exception reaches the caller with its stack
                    // intact.
                    throw;
                }

                // An exception thrown by the handler itself is not caught here and passes to the
                // caller.
                handlerTask = ExceptionHandler(ex);
            }

            if (handlerTask != null)
            {
                await handlerTask;
            }
        }

        /// <summary>
        /// Async void: a rethrow or a handler failure here goes to the synchronization context, not
        /// to the caller.
        /// </summary>
        public async void CancelPendingTasks()
        {
            Task handlerTask = null;

            try
            {
                // Cancel runs token callbacks synchronously, so exceptions thrown by registered
                // callbacks can surface here.
                mMultiCancellation.Cancel();
            }
            catch (OperationCanceledException)
            {
                // Absorb cancellation safely
            }
            catch (Exception ex)
            {
                if (ExceptionHandler == null)
                {
                    throw;
                }

                handlerTask = ExceptionHandler(ex);
            }

            if (handlerTask != null)
            {
                await handlerTask;
            }
        }
    }
}
