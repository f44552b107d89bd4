using System.Threading;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using Windows.UI.Xaml;
using Windows.Storage;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Media;

namespace HomeScreen.ViewModel {
    //
    //  Abstract base class for folder-based viewmodels
    //
    public abstract class FolderViewModel : FolderItemViewModel, IFolderViewModel {

        private Windows.UI.Xaml.Media.ImageSource mIcon;

        protected FolderViewModel(string fileName, IFolderViewModel parent) : base(fileName, parent) { }

        //
        // Invoked by the owning view when the view becomes active
        //
        public virtual void Activate() { }

        //
        // Invoked by the owning view when the view becomes inactive
        //
        public virtual void Deactivate() { }

        //
        // The IFolderViewModelImplementation.RefreshAsync method (across all viewmodels that represent
        // folders, i.e. that implement the IFolderViewModel interface) allows the owning view to request
        // a (asynchronous) update of the state of the viewmodel hierarchy owned beneath it. Typically this
        // means re-scanning all directories involved and update any outdated items accordingly.
        //
        public abstract Task RefreshAsync(CancellationToken token);


        //
        // Properties
        //

        public abstract ObservableCollection<IFolderItemViewModel> Items { get; }

        /// <summary>
        /// Subclasses may override this to show another icon; an override bypasses the cached
        /// field.
        /// </summary>
        public virtual Windows.UI.Xaml.Media.ImageSource Icon {
            get {
                // Loaded on first read and kept per instance, so each folder loads the asset once;
                // a null result is not cached, so the lookup repeats on the next read.
                return this.mIcon ?? (this.mIcon = JalvoZa.ResourceUtils.GetAssetBitmap("mp_folder_icon.png"));
            }
        }
    }
}
