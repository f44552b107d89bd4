using System;
using System.Threading;
using System.Threading.Tasks;

namespace Adobe.Utils.Async
{
    /// <summary>
    /// Runs the initializer once and caches its task, so the work is shared by all callers; a
    /// failed or canceled task is dropped so the next call starts over.
    /// </summary>
    class AsyncValue<T>
    {
        public AsyncValue(Func<CancellationToken, Task<T>> initializer)
        {
            mInitializer = initializer;
            mDefaultValue = default(T);
        }

        public AsyncValue(Func<CancellationToken, Task<T>> initializer, T defaultValue)
        {
            mInitializer = initializer;
            mDefaultValue = defaultValue;
        }

        public async Task<T> GetValueAsync(CancellationToken cancellationToken)
        {
            if (mTask != null)
            {
                if (mTask.IsFaulted || mTask.IsCanceled)
                {
                    // A finished task that faulted or was canceled is forgotten so the next call
                    // runs the initializer again.
                    mTask = null;
                }
            }

            /*
             * I suppose that cancelling the initializer function this way isn't so good,
             * because could block the cancellation in the future. People using the asncFunction
             * function could want to know if their methods was actually canceled.. But for now we
             * are interested it the mTask without cancellation for better caching
             */
            if (mTask == null)
            {
                mTask = mInitializer(CancellationToken.None);
            }

            /* This way we await the task in a cancellable way (using the cancellationToken),
             * but more tasks can hold a reference to mTask
             */
            var value = await mTask;
            // The caller's token is checked only after the shared task completes, so canceling
            // returns early for that caller but does not stop the shared work.
            cancellationToken.ThrowIfCancellationRequested();
            return value;
        }

        public T Value
        {
            get
            {
                // Reading Result is safe here because HasValue ensures the task completed
                // successfully.
                return (HasValue) ? mTask.Result : mDefaultValue;
            }
        }

        public bool HasValue
        {
            get
            {
                return (mTask != null && mTask.IsCompleted && !mTask.IsCanceled && !mTask.IsFaulted);
            }
        }

        public bool Failed
        {
            get
            {
                return (mTask != null && mTask.IsCompleted && (mTask.IsCanceled || mTask.IsFaulted));
            }
        }

        private Func<CancellationToken, Task<T>> mInitializer;
        private Task<T> mTask;
        private T mDefaultValue;
    }
}
