/*
 * A folder-item view model for files that also handles a tap asynchronously.
 */
using System.Threading.Tasks;
using System.Threading;

namespace HomeScreen.ViewModel {
    public interface IFileViewModel:IFolderItemViewModel {
        Task HandleTapAsync(CancellationToken cancellationToken);
    }
}
