/*
 * Runs one async operation at a time under a cancellation source built from the caller's tokens,
 * and lets Cancel stop whichever run is current. Each Execute first cancels the run before it,
 * stores its own source in the shared field and hands that source's token to the procedure.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Adobe.Utils.Async
{
    public sealed class MultiCancellation
    {
        /// <summary>
        /// Multi token cancelation
        /// </summary>
        private MultiCancellationTokenSource mTokenSource;

        /// <summary>
        /// Executes task with cancellation tokens
        /// </summary>
        /// <param name="proc">Task procedure</param>
        /// <param name="cancellationTokens">Cancellation tokens to be monitored</param>
        public async Task<T> Execute<T>(Func<CancellationToken, Task<T>> proc, params CancellationToken[] cancellationTokens)
        {
            // Starting a new run cancels the previous run's token, so of overlapping calls only
            // the newest one is left live.
            Cancel();

            using (var tokenSource = new MultiCancellationTokenSource(cancellationTokens))
            {
                mTokenSource = tokenSource;
                try
                {
                    return await proc(mTokenSource.Token);
                }
                finally
                {
                    // A later Execute or Cancel may have replaced the field while this run was
                    // awaiting; clearing it unconditionally would drop the newer run's source, and
                    // Cancel could then no longer reach it.
                    if (mTokenSource == tokenSource)
                    {
                        mTokenSource = null;
                    }
                }
            }
        }

        public async Task Execute(Func<CancellationToken, Task> proc, params CancellationToken[] cancellationTokens)
        {
            Cancel();

            using (var tokenSource = new MultiCancellationTokenSource(cancellationTokens))
            {
                mTokenSource = tokenSource;
                try
                {
                    await proc(mTokenSource.Token);
                }
                finally
                {
                    if (mTokenSource == tokenSource)
                    {
                        mTokenSource = null;
                    }
                }
            }
        }

        public void Cancel()
        {
            if (mTokenSource != null)
            {
                mTokenSource.Cancel();
                mTokenSource = null;
            }
        }
    }
}
