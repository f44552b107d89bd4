using System;
using System.Threading.Tasks;

namespace JalvoZa.Util
{
    /// <summary>
    /// Async wrappers that let a caller swap a thrown exception for another one while cancellation
    /// passes through untouched.
    /// </summary>
    public static class CallandFilter
    {
        public static async Task<T> InvokeAsync<T>(
          Func<Task<T>> func,
          Func<Exception, Exception> exceptionMapper = null)
        {
            try
            {
                return await func();
            }
            catch (OperationCanceledException)
            {
                // Cancellation is rethrown before the general catch so the mapper never sees it
                // and callers can still tell it apart.
                throw;
            }
            catch (Exception ex)
            {
                if (exceptionMapper != null)
                {
                    Exception mapped = exceptionMapper(ex);
                    // A mapper that returns null keeps the original exception, which the bare
                    // throw below rethrows with its stack trace intact.
                    if (mapped != null)
                    {
                        throw mapped;
                    }
                }
                throw;
            }
        }

        public static async Task InvokeAsync(
          Func<Task> func,
          Func<Exception, Exception> exceptionMapper = null)
        {
            // Wraps the void task in a bool one so both overloads share the same catch and mapping
            // rules; the true is discarded.
            await InvokeAsync<bool>(async () =>
            {
                await func();
                return true;
            }, exceptionMapper);
        }
    }
    internal static class SafeCall
    {
        /// <summary>
        /// Wraps the given action in an exception handler and, if an exception is thrown, invokes the provided exceptionHandler. 
        /// If exceptionHandler is null, will display the exception to the user. 
        /// This is useful for event handlers where you want to surface errors to the user. This function does NOT pass on the exception.
        /// </summary>
        /// <param name="action">Action to wrap in a try/catch</param>
        /// <param name="exceptionHandler">Optional exceptionHandler</param>
        public static async Task Invoke(Action action, Func<Exception, Task> exceptionHandler = null)
        {
            await Invoke(() =>
            {
                action();
                return Task.FromResult(true);
            }, exceptionHandler);
        }

        /// <summary>
        /// Wraps the given function that returns a task in an exception handler and, if an exception is thrown, 
        /// invokes the provided exceptionHandler. If exceptionHandler is null, will display the exception to the user. 
        /// This is useful for event handlers where you want to surface errors to the user.
        /// </summary>
        /// <param name="action">Action to wrap in a try/catch</param>
        /// <param name="exceptionHandler">Optional exceptionHandler</param>
        public static async Task Invoke(Func<Task> action, Func<Exception, Task> exceptionHandler = null)
        {
            // The handler task is awaited outside the catch block, so a failure inside the handler
            // escapes this method rather than being swallowed.
            Task handlerTask = null;
            try
            {
                // Cancellation is dropped silently: no handler runs and nothing is shown.
                await action();
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                if (exceptionHandler != null)
                {
                    handlerTask = exceptionHandler(ex);
                }
                else
                {
                    // With no handler, the error is shown to the user in a dialog, so this must
                    // run where UI can be shown.
                    handlerTask = Utils.ShowExceptionMessageDialogAsync(ex, null);
                }
            }
            if (handlerTask != null)
            {
                await handlerTask;
            }
        }
    }
}
