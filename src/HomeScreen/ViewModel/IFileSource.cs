/*
 * Produces root folder view models and can be switched between active and inactive.
 */
using System.Threading.Tasks;
using System.Threading;

namespace HomeScreen.ViewModel {
    public interface IFileSource {
       Task<IFolderViewModel> NewRootFolderAsync(CancellationToken cancellationToken);
       void Activate();
       void Deactivate();
    }
}
