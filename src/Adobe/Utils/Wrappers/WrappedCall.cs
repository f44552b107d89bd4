/*
 * Runs a delegate and, when it fails, hands the exception to an exception handler and returns a
 * default value instead of throwing. OperationCanceledException is swallowed without calling the
 * handler and also yields the default value. When the handler is null, which the inherited
 * ExceptionHandler property returns in design mode, the exception is rethrown. Instance methods
 * read ExceptionHandler at each call and forward to static overloads; action and non-cancellable
 * forms are adapted into the generic sync Execute or the generic cancellable ExecuteAsync, where
 * all handling happens.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Adobe.Utils.Wrappers
{
    internal sealed class WrappedCall : ExceptionWrapper
    {
        #region Sync

        public void Execute(SyncAction proc)
        {
            WrappedCall.Execute(proc, this.ExceptionHandler);
        }

        /// <summary>
        /// defaultValue is what a failed or cancelled call returns, e.g. 0 for int when not given.
        /// </summary>
        public T Execute<T>(SyncFunc<T> proc, T defaultValue = default(T))
        {
            return WrappedCall.Execute<T>(proc, this.ExceptionHandler, defaultValue);
        }

        #endregion Sync

        #region Async

        public Task ExecuteAsync(AsyncAction proc)
        {
            return WrappedCall.ExecuteAsync(proc, ExceptionHandler);
        }

        public Task<T> ExecuteAsync<T>(AsyncFunc<T> proc, T defaultValue = default(T))
        {
            return WrappedCall.ExecuteAsync<T>(proc, this.ExceptionHandler, defaultValue);
        }

        public Task ExecuteAsync(CancellableAsyncAction proc, CancellationToken cancellationToken)
        {
            return WrappedCall.ExecuteAsync(proc, ExceptionHandler, cancellationToken);
        }

        public Task<T> ExecuteAsync<T>(CancellableAsyncFunc<T> proc, CancellationToken cancellationToken, T defaultValue = default(T))
        {
            return WrappedCall.ExecuteAsync<T>(proc, ExceptionHandler, cancellationToken, defaultValue);
        }

        #endregion Async

        #region Static

        #region Sync

        public static void Execute(SyncAction proc, Func<Exception, Task> exceptionHandler)
        {
            // Wraps the action as a function returning true; the returned value is dropped.
            WrappedCall.Execute<bool>(() => { proc(); return true; }, exceptionHandler);
        }

        public static T Execute<T>(SyncFunc<T> proc, Func<Exception, Task> exceptionHandler, T defaultValue = default(T))
        {
            // On cancellation the empty catch falls through to return defaultValue.
            try
            {
                return proc();
            }
            catch (OperationCanceledException) { }
            catch (Exception e)
            {
                // No handler means no recovery: the original exception propagates with its stack
                // trace.
                if (exceptionHandler == null)
                    throw;
                // The handler's task is not awaited here, so defaultValue is returned while the
                // handler may still be running.
                exceptionHandler(e);
            }
            return defaultValue;
        }

        #endregion Sync

        #region Async

        public static Task ExecuteAsync(AsyncAction proc, Func<Exception, Task> exceptionHandler)
        {
            return WrappedCall.ExecuteAsync(
                async (t) =>
                {
                    await proc();
                }
            , exceptionHandler, CancellationToken.None);
        }

        public static Task<T> ExecuteAsync<T>(AsyncFunc<T> proc, Func<Exception, Task> exceptionHandler, T defaultValue = default(T))
        {
            return WrappedCall.ExecuteAsync<T>(
                async (t) =>
                {
                    return await proc();
                }
            , exceptionHandler, CancellationToken.None, defaultValue);
        }

        public static Task ExecuteAsync(CancellableAsyncAction proc, Func<Exception, Task> exceptionHandler, CancellationToken cancellationToken)
        {
            return WrappedCall.ExecuteAsync<bool>(
                async (t) =>
                {
                    await proc(t);
                    return true;
                }
            , exceptionHandler, cancellationToken, false);
        }

        public static async Task<T> ExecuteAsync<T>(CancellableAsyncFunc<T> proc, Func<Exception, Task> exceptionHandler, CancellationToken cancellationToken, T defaultValue = default(T))
        {
            // Holds the handler's task so it is awaited after the catch block is left; it stays
            // null on cancellation.
            Task handlerTask;
            try
            {
                return await proc(cancellationToken);
            }
            catch (OperationCanceledException)
            {
                handlerTask = null;
            }
            catch (Exception e)
            {
                if (exceptionHandler == null)
                    throw;
                // Only the handler call happens inside the catch; its task is awaited below before
                // returning.
                handlerTask = exceptionHandler(e);
            }
            // A handler that returns a null task is not awaited.
            if (handlerTask != null)
                await handlerTask;
            // Reached only after cancellation or a handled failure; success returns from inside
            // the try.
            return defaultValue;
        }

        #endregion Async

        #endregion Static

        #region Static Factory Methods

        /// <summary>
        /// Builds a wrapper whose failures are swallowed and turned into default values, without a
        /// dialog or other handling step.
        /// </summary>
        public static WrappedCall CreateSilentHandler()
        {
            return new WrappedCall
            {
                ExceptionHandler = SilentExceptionHandler
            };
        }
        #endregion Static Factory Methods
    }
}
