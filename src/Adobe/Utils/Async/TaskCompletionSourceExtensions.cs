/*
 * Helpers that complete a TaskCompletionSource from a callback's outcome, turning an
 * OperationCanceledException into a canceled task and any other exception into a faulted one. Only
 * the Try methods are used, so a source that is already complete is left as it is.
 * AttachCompletionHandler wraps the source's task in a State object, which returns a task that
 * mirrors the source and runs a cleanup callback when either the source finishes or the token is
 * canceled.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Adobe.Utils.Async
{
    /// <summary>
    /// Extentions that supports cancellation and completion handling
    /// </summary>
    internal static class TaskCompletionSourceExtensions
    {
        /// <summary>
        /// Attach a cancellation handler, called when completion source completes its task or 
        /// when cancellation token caneled 
        /// </summary>
        public static Task<T> AttachCompletionHandler<T>(this TaskCompletionSource<T> taskCompletionSource,
            CancellationToken token, Action callback)
        {
            // The returned task is the continuation, not the source's own task, so cancelling the
            // token cancels it even while the source is still pending.
            return new State<T>(taskCompletionSource, token, callback).Task;
        }

        public static void SetResult<T>(
            this TaskCompletionSource<T> taskSource,
            Func<T> callback)
        {
            try
            {
                var result = callback();

                taskSource.TrySetResult(result);
            }
            catch (OperationCanceledException)
            {
                taskSource.TrySetCanceled();
            }
            catch (Exception ex)
            {
                taskSource.TrySetException(ex);
            }
        }

        public static async Task SetResultAsync<T>(
            this TaskCompletionSource<T> taskSource,
            Func<Task<T>> callback)
        {
            try
            {
                var result = await callback();

                taskSource.TrySetResult(result);
            }
            catch (OperationCanceledException)
            {
                taskSource.TrySetCanceled();
            }
            catch (Exception ex)
            {
                taskSource.TrySetException(ex);
            }
        }

        /// <summary>
        /// Only failures complete the source here; on success the callback itself is left to set
        /// the result.
        /// </summary>
        public static void WrapCall<T>(
            this TaskCompletionSource<T> taskSource,
            Action callback)
        {
            try
            {
                callback();
            }
            catch (OperationCanceledException)
            {
                taskSource.TrySetCanceled();
            }
            catch (Exception ex)
            {
                taskSource.TrySetException(ex);
            }
        }

        public static async Task WrapCallAsync<T>(
            this TaskCompletionSource<T> taskSource,
            Func<Task> callback)
        {
            try
            {
                await callback();
            }
            catch (OperationCanceledException)
            {
                taskSource.TrySetCanceled();
            }
            catch (Exception ex)
            {
                taskSource.TrySetException(ex);
            }
        }

        private sealed class State<T>
        {
            /// <summary>
            /// Attach a cancellation handler, invoked when cancellation token canceled 
            /// </summary>
            public State(TaskCompletionSource<T> taskCompletionSource,
                CancellationToken token, 
                Action callback)
            {
                mCallback = callback;

                // If the token is already canceled, Register runs ShutDown at once, so the
                // callback fires while the object is still being constructed.
                mTokenRegistration = token.Register(() => ShutDown());

                // ExecuteSynchronously lets the continuation run on the thread that completes the
                // source, and TaskScheduler.Default uses the thread-pool scheduler rather than
                // whichever scheduler is current.
                mTask = taskCompletionSource.Task.ContinueWith(t =>
                    {
                        ShutDown();

                        switch (t.Status)
                        {
                            case TaskStatus.RanToCompletion:
                                return t.Result;
                            case TaskStatus.Faulted:
                                // Rethrowing t.Exception faults the returned task with the
                                // source's AggregateException nested inside another
                                // AggregateException.
                                throw t.Exception;
                            case TaskStatus.Canceled:
                                throw new TaskCanceledException(t);
                            default:
                                // A continuation runs only once the source is RanToCompletion,
                                // Faulted or Canceled, so this branch is not reached.
                                throw new InvalidOperationException();
                        }

                    }, token, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }

            /// <summary>
            /// Task that completes when either completion source completes its task
            /// or when cancellation token canceled 
            /// </summary>
            public Task<T> Task
            {
                get
                {
                    return mTask;
                }
            }

            /// <summary>
            /// Cancellation token callback
            /// </summary>
            private Action mCallback;

            /// <summary>
            /// Task that completes when either completion source completes its task
            /// or when cancellation token canceled 
            /// </summary>
            private Task<T> mTask;

            /// <summary>
            /// Cancellation token registration handle
            /// </summary>
            private CancellationTokenRegistration? mTokenRegistration;

            /// <summary>
            /// Invoke the callback
            /// </summary>
            private void ShutDown()
            {
                // The callback is taken and its field cleared before it is called, so a later
                // ShutDown call, whether from the token or from the source completing, finds
                // nothing to run.
                var callback = mCallback;

                mCallback = null;

                mTask = null;

                if (mTokenRegistration != null)
                { 
                    // Disposing the registration stops a later cancellation of the token from
                    // calling ShutDown again.
                    mTokenRegistration.Value.Dispose();
                    mTokenRegistration = null;
                }

                if (callback != null)
                { 
                    callback();
                }
            }
        }
    }
}
