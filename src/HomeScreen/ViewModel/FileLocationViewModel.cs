/*
 * Declares only a delegate taking a folder-item view model, named for deletion.
 */
using Adobe.Files.Background;
using Files;
using Windows.UI.Xaml.Media;

namespace HomeScreen.ViewModel {
    public delegate void DeletedHandler(IFolderItemViewModel item);
}
