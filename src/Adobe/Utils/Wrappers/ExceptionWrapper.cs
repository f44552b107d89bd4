/*
 * Keeps a replaceable handler, a function from an exception to a task, for derived call wrappers,
 * plus two shared handlers to pick from. Each instance starts with the default handler until
 * ExceptionHandler is set.
 */
using System;
using System.Threading.Tasks;
using Windows.ApplicationModel;

namespace Adobe.Utils.Wrappers
{
    public abstract class ExceptionWrapper
    {
        protected ExceptionWrapper() { }

        private Func<Exception, Task> mExceptionHandler = DefaultExceptionHandler;

        public Func<Exception, Task> ExceptionHandler
        {
            get
            {
                // Yields null whenever DesignMode.DesignModeEnabled is true, so derived wrappers
                // see no handler in the designer.
                return DesignMode.DesignModeEnabled ? null : this.mExceptionHandler;
            }
            set
            {
                mExceptionHandler = value;
            }
        }

        public static Func<Exception, Task> DefaultExceptionHandler
        {
            get
            {
                return (ex) => JalvoZa.Utils.ShowExceptionMessageDialogAsync(ex, null);
            }
        }

        public static Func<Exception, Task> SilentExceptionHandler
        {
            get
            {
                // Completes at once and ignores the exception, so a wrapper using it swallows
                // failures.
                return (ex) => Task.FromResult(true);
            }
        }
    }
}
