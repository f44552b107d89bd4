/*
 * Wraps an asynchronous delegate and an optional predicate as a command for both awaitable callers
 * and plain ICommand bindings. The ICommand members cast their object argument to T and forward to
 * the typed members, which call the stored delegates.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Windows.Foundation;

namespace MVVM
{
    public class TaskCommand<T> : IAsyncCommand<T>
    {
        public TaskCommand(Func<T, Task> execute, Predicate<T> canExecute = null)
        {
            if (execute == null)
            {
                throw new ArgumentNullException();
            }

            this.mExecute = execute;
            this.mCanExecute = canExecute;
        }

        private readonly Func<T, Task> mExecute;
        private readonly Predicate<T> mCanExecute;

        #region IAsyncCommand<T> Members

        Task IAsyncCommand<T>.ExecuteAsync(T parameter)
        {
            return this.mExecute(parameter);
        }

        bool IAsyncCommand<T>.CanExecute(T parameter)
        {
            // With no predicate supplied, the command counts as executable for every parameter.
            return this.mCanExecute == null || this.mCanExecute(parameter);
        }

        #endregion

        #region ICommand Members

        async void ICommand.Execute(object parameter)
        {
            // The cast throws if the parameter is not a T, including null when T is a value type.
            await ((IAsyncCommand<T>)this).ExecuteAsync((T)parameter);
        }

        bool ICommand.CanExecute(object parameter)
        {
            return ((IAsyncCommand<T>)this).CanExecute((T)parameter);
        }

        /// <summary>
        /// Handlers added here are discarded, so this event is never raised.
        /// </summary>
        event EventHandler ICommand.CanExecuteChanged
        {
            add
            {
            }
            remove
            {
            }
        }

        #endregion
    }
}
