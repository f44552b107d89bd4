/*
 * Runs a delegate and lets a mapper swap any exception it throws for a different one, while
 * OperationCanceledException always passes through unchanged. When the mapper returns null, the
 * original exception is rethrown, so failures are translated, never swallowed. Instance methods
 * forward to static overloads with the mapper stored at construction. Action and non-cancellable
 * overloads are adapted into a function form, so the try/catch logic sits in just two places: the
 * generic sync Execute and the generic cancellable ExecuteAsync.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Adobe.Utils.Wrappers
{
    public class FilteredCall
    {
        private readonly ExceptionMapper mExceptionMapper;

        public FilteredCall(ExceptionMapper exceptionMapper)
        {
            // Every instance method passes this mapper on, so it is checked once here.
            if (exceptionMapper == null)
                throw new ArgumentNullException();

            this.mExceptionMapper = exceptionMapper;
        }

        #region Sync

        public void Execute(SyncAction proc)
        {
            FilteredCall.Execute(proc, this.mExceptionMapper);
        }

        public T Execute<T>(SyncFunc<T> proc)
        {
            return FilteredCall.Execute<T>(proc, this.mExceptionMapper);
        }

        #endregion Sync

        #region Async

        public Task ExecuteAsync(AsyncAction proc)
        {
            return FilteredCall.ExecuteAsync(proc, this.mExceptionMapper);
        }

        public Task<T> ExecuteAsync<T>(AsyncFunc<T> proc)
        {
            return FilteredCall.ExecuteAsync<T>(proc, this.mExceptionMapper);
        }

        public Task ExecuteAsync(CancellableAsyncAction proc, CancellationToken cancellationToken)
        {
            return FilteredCall.ExecuteAsync(proc, this.mExceptionMapper, cancellationToken);
        }

        public Task<T> ExecuteAsync<T>(CancellableAsyncFunc<T> proc, CancellationToken cancellationToken)
        {
            return FilteredCall.ExecuteAsync<T>(proc, this.mExceptionMapper, cancellationToken);
        }

        #endregion Async

        #region Static

        #region Sync

        public static void Execute(SyncAction proc, ExceptionMapper exceptionMapper)
        {
            // Wraps the action as a function returning true so the generic path handles it; the
            // true is discarded.
            FilteredCall.Execute<bool>(() => { proc(); return true; }, exceptionMapper);
        }

        public static T Execute<T>(SyncFunc<T> proc, ExceptionMapper exceptionMapper)
        {
            try
            {
                return proc();
            }
            catch (OperationCanceledException)
            {
                // Cancellation is rethrown unmapped so callers can still catch
                // OperationCanceledException.
                throw;
            }
            catch (Exception e)
            {
                // The sync path calls the mapper without a null check.
                var mappedException = exceptionMapper(e);
                if (mappedException != null)
                {
                    // A non-null result replaces the original exception; null means the original
                    // is rethrown with its stack trace by the bare throw below.
                    throw mappedException;
                }
                throw;
            }
        }

        #endregion Sync

        #region Async

        public static Task ExecuteAsync(AsyncAction proc, ExceptionMapper exceptionMapper)
        {
            return FilteredCall.ExecuteAsync(
                async (t) =>
                {
                    // The token argument t is ignored; CancellationToken.None is passed because
                    // this delegate cannot be cancelled.
                    await proc();
                }
            , exceptionMapper, CancellationToken.None);
        }

        public static Task<T> ExecuteAsync<T>(AsyncFunc<T> proc, ExceptionMapper exceptionMapper)
        {
            return FilteredCall.ExecuteAsync<T>(
                async (t) =>
                {
                    return await proc();
                }
            , exceptionMapper, CancellationToken.None);
        }

        public static Task ExecuteAsync(CancellableAsyncAction proc, ExceptionMapper exceptionMapper, CancellationToken cancellationToken)
        {
            return FilteredCall.ExecuteAsync<bool>(
                async (t) =>
                {
                    await proc(t);
                    // The true only lets the generic overload be reused; the Task<bool> is
                    // returned as a plain Task.
                    return true;
                }
            , exceptionMapper, cancellationToken);
        }

        public static async Task<T> ExecuteAsync<T>(CancellableAsyncFunc<T> proc, ExceptionMapper exceptionMapper, CancellationToken cancellationToken)
        {
            try
            {
                // Awaiting inside the try means faults of the returned task, not only exceptions
                // thrown before it is returned, reach the catch blocks.
                return await proc(cancellationToken);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception e)
            {
                // Unlike the sync path, a null mapper is tolerated here and just leads to a
                // rethrow.
                if (exceptionMapper != null)
                {
                    var mappedException = exceptionMapper(e);
                    if (mappedException != null)
                    {
                        throw mappedException;
                    }
                }
                throw;
            }
        }

        #endregion Async

        #endregion Static
    }
}
