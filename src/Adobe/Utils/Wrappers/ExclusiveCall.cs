using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Adobe.Utils.Async;

namespace Adobe.Utils.Wrappers
{
    // Wrapper class that wraps an async call and allows you to cancel it
    // or any other exclusive thing, like switching accounts.
    public sealed class ExclusiveCall
    {
        private MultiCancellationTokenSource mTokenSource;

        ~ExclusiveCall()
        {
            // Seems like there is a bug where the compiler isn't generating all the code for destroying
            // mTokenSource so we need to do it manually.  We call the getter to get rid of the compiler warning
            // about mTokenSource being unused
            var x = mTokenSource;
        }

        /// <summary>
        /// Cancels whatever call is running before starting this one, so at most one token source
        /// is current.
        /// </summary>
        public async Task ExecuteAsync(CancellableAsyncAction proc, params CancellationToken[] cancellationTokens)
        {
            Cancel();

            using (var tokenSource = new MultiCancellationTokenSource(cancellationTokens))
            {
                try
                {
                    // Published before awaiting so a later Cancel or ExecuteAsync can reach this
                    // call's token.
                    mTokenSource = tokenSource;

                    await proc(mTokenSource.Token);
                }
                finally
                {
                    // Clear the field only if it still holds this call's source; a newer call may
                    // have replaced it while this one awaited.
                    if (mTokenSource == tokenSource)
                    {
                        mTokenSource = null;
                    }
                }
            }
        }

        public async Task<T> ExecuteAsync<T>(CancellableAsyncFunc<T> proc, params CancellationToken[] cancellationTokens)
        {
            Cancel();

            using (var tokenSource = new MultiCancellationTokenSource(cancellationTokens))
            {
                try
                {
                    mTokenSource = tokenSource;

                    return await proc(mTokenSource.Token);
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

        /// <summary>
        /// Cancels the current call's token and forgets it. Does nothing when no call is running.
        /// </summary>
        public void Cancel()
        {
            if (mTokenSource != null)
            {
                mTokenSource.Cancel();
                // Cleared right away so the finally block of the cancelled call leaves a newer
                // source alone.
                mTokenSource = null;
            }
        }
    }
}
