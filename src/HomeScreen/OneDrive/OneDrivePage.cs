using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Windows.UI.Xaml.Navigation;
using HomeScreen.Controls;
using HomeScreen.ViewModel;
using OneDrive.Instance.REST;
using OneDrive.Reader.REST;

namespace JalvoZa.OneDrive.REST
{
    /// <summary>
    /// Browser of the OneDrive folders; shows nothing but its message when signed out.
    /// </summary>
    public sealed class OneDrivePage : FolderViewPage
    {
        public OneDrivePage()
        {
            Title = LocalizedStrings.IDS_ONEDRIVE_LABEL;
            Icon = ThemedIcons.OneDriveIcon;
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // The intro page only signs in; back from here returns to where it was opened from.
            var backStack = Frame.BackStack;
            if (backStack.Count > 0 && backStack.Last().SourcePageType == typeof(OneDriveIntroPage))
                backStack.RemoveAt(backStack.Count - 1);
        }

        protected override async Task<IFileSource> NewFileSource(CancellationToken cancellationToken)
        {
            OneDriveInstance instance = await ReaderOneDriveInstance.GetInstanceAsync(cancellationToken);
            if (instance == null || !instance.SignedIn)
                return null;
            return new RealFileSource(instance.GetUserFilesContainer());
        }
    }
}
