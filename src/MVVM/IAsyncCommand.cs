/*
 * An ICommand extended with typed, awaitable execution and a typed CanExecute overload.
 */
using System.Threading.Tasks;
using System.Windows.Input;

namespace MVVM {
    public interface IAsyncCommand<T> : ICommand {
        Task ExecuteAsync(T parameter);
        bool CanExecute(T parameter);
    }
}
