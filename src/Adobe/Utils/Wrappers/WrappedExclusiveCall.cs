/*
 * Every operation runs an ExclusiveCall, and that whole call runs inside a WrappedCall. As a
 * result, the handler assigned through ExceptionHandler covers the exclusive execution and Cancel
 * as well. Both helpers are created per instance and are shared by all its methods.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Adobe.Utils.Wrappers
{
    // This class wraps ExclusiveCall so every call is globally wrapped.
    // In addition, the exception handler can be also set here.
    internal sealed class WrappedExclusiveCall
    {
        public async Task ExecuteAsync(CancellableAsyncAction proc, params CancellationToken[] cancellationTokens)
        {
            await mWrappedCall.ExecuteAsync(async () =>
            {
                await mExclusiveCall.ExecuteAsync(proc, cancellationTokens);
            });
        }

        /// <summary>
        /// Passes default(T) as the wrapper's fallback value, e.g. null for reference types or 0
        /// for int; use the overload with defaultValue to choose another.
        /// </summary>
        public async Task<T> ExecuteAsync<T>(CancellableAsyncFunc<T> proc, params CancellationToken[] cancellationTokens)
        {
            return await mWrappedCall.ExecuteAsync<T>(async () =>
            {
                return await mExclusiveCall.ExecuteAsync<T>(proc, cancellationTokens);
            }, default(T));
        }

        public async Task<T> ExecuteAsync<T>(CancellableAsyncFunc<T> proc, T defaultValue, params CancellationToken[] cancellationTokens)
        {
            return await mWrappedCall.ExecuteAsync<T>(async () =>
            {
                return await mExclusiveCall.ExecuteAsync<T>(proc, cancellationTokens);
            }, defaultValue);
        }

        /// <summary>
        /// Goes through the wrapper's synchronous Execute, so cancelling uses the same exception
        /// handler as the async calls.
        /// </summary>
        public void Cancel()
        {
            mWrappedCall.Execute(() =>
            {
                mExclusiveCall.Cancel();
            });
        }

        // ---------- Fields

        private WrappedCall mWrappedCall = new WrappedCall();
        private ExclusiveCall mExclusiveCall = new ExclusiveCall();

        // ---------- Properties

        public Func<Exception, Task> ExceptionHandler
        {
            // The handler is stored on the wrapper rather than here, so a new value applies to
            // every later call on this instance.
            get { return mWrappedCall.ExceptionHandler; }
            set { mWrappedCall.ExceptionHandler = value; }
        }
    }
}
