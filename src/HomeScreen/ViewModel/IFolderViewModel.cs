/*
 * Folder view model that keeps its children in an ObservableCollection, which raises change
 * notifications for bound UI. It also supports refresh, activation and deactivation.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Threading;

namespace HomeScreen.ViewModel {
    public interface IFolderViewModel:IFolderItemViewModel {
        void Activate();
        void Deactivate();
        Task RefreshAsync(CancellationToken token);
        ObservableCollection<IFolderItemViewModel> Items { get; }
   }
}
