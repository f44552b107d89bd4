using System;
using System.Threading;
using System.Threading.Tasks;

namespace HomeScreen.ViewModel {
    //
    // Abstract base class for viewmodels that represent (local or network) files.
    //
    public abstract class FileViewModel : FileViewModelBase {

        //
        // C'tor
        //

        protected FileViewModel(string fileName, IFolderViewModel parent) : base(fileName, parent) { }

        //
        // Command invocation handler. Retrieves the file via the “GetFileAsync” extension method and then 
        // instructs the app instance to open it
        //

        public override async Task HandleTapAsync(CancellationToken cancellationToken) {
            var file = await this.GetFileAsync(cancellationToken);
            // A null file means nothing is opened, and the tap completes without error.
            if (file != null) {
                // The same token covers both retrieval and opening, so one cancellation stops
                // either step.
                await JalvoZa.App.Instance.OpenFileAsync(file, cancellationToken);
            }
        }

        //
        // Properties
        //

        public abstract string FileSourceID { get; }

        public abstract Files.GetFileDelegate GetFileProc { get; }
    }
}
