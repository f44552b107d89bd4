using System.Threading;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.UI.Xaml.Media;

namespace HomeScreen.ViewModel {
    //
    // A base, i.e. a common abstract root type, for all viewmodels that represents a file (local file, network file, 
    // or file-association). Useful to guarantee code sharability in terms of typing, e.g. in source list bindings where
    // different file source viewmodels may be bound (e.g. in app's source list view).
    //
    public abstract class FileViewModelBase : FolderItemViewModel, IFileViewModel {

        /// <summary>
        /// Cached result of GetIcon; it stays null until Icon is first read.
        /// </summary>
        private Windows.UI.Xaml.Media.ImageSource mIcon;

        //
        // C'tor
        //

        protected FileViewModelBase(string fileName, IFolderViewModel parent) : base(fileName, parent) { }

        //
        // Command invocation handler
        //

        public abstract System.Threading.Tasks.Task HandleTapAsync(System.Threading.CancellationToken cancellationToken);

        //
        // Properties
        //

        public abstract string MimeType { get; }

        public virtual Windows.UI.Xaml.Media.ImageSource Icon {
            get {
                // GetIcon runs only on the first read, unless it returns null; a null result is
                // not cached, so the next read calls it again.
                return this.mIcon ?? (this.mIcon = this.GetIcon());
            }
        }
    }
}
