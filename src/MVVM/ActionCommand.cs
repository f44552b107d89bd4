using System;
using System.Windows.Input;

namespace MVVM
{
    /// <summary>
    /// Represents a command that stores actions to execute the command with a generic parameter.
    /// </summary>
    /// <typeparam name="T">Generic command parameter type.</typeparam>
    public class ActionCommand<T> : ICommand
    {
        /// <summary>
        /// Throws when null, so Execute never has to check.
        /// </summary>
        readonly Action<T> mExecute;
        readonly Predicate<T> mCanExecute;

        public ActionCommand(Action<T> execute, Predicate<T> canExecute = null)
        {
            if (execute == null) {
                throw new ArgumentNullException();
            }
            this.mExecute = execute;
            this.mCanExecute = canExecute;
        }

        void ICommand.Execute(object parameter)
        {
            // A parameter that is not a T throws InvalidCastException; a null parameter with a
            // value-type T also throws.
            mExecute((T)parameter);
        }

        bool ICommand.CanExecute(object parameter)
        {
            return mCanExecute == null ? true : mCanExecute((T)parameter);
        }

        /// <summary>
        /// Never raised, so bound controls read CanExecute once and do not refresh it.
        /// </summary>
        event EventHandler ICommand.CanExecuteChanged {
            add { }
            remove { }
        }
    }
}
