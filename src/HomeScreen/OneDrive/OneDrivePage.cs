/*
 * Builds the OneDrive folder browser on the signed-in folder view: the base is handed the intro
 * page type, and NewFileSource wraps the user's files container from the shared OneDrive instance.
 */
using System.Threading;
using System.Threading.Tasks;
using HomeScreen.Controls;
using HomeScreen.ViewModel;
using OneDrive.Instance.REST;
using OneDrive.Reader.REST;

namespace JalvoZa.OneDrive.REST
{
    /// <summary>
    /// Browser of the OneDrive folders; shows nothing but its message when signed out.
    /// </summary>
    public sealed class OneDrivePage : SignedInFolderViewPage
    {
        public OneDrivePage()
            : base(typeof(OneDriveIntroPage))
        {
            Title = LocalizedStrings.IDS_ONEDRIVE_LABEL;
            Icon = ThemedIcons.OneDriveIcon;
        }

        protected override async Task<IFileSource> NewFileSource(CancellationToken cancellationToken)
        {
            OneDriveInstance instance = await ReaderOneDriveInstance.GetInstanceAsync(cancellationToken);
            // Null, not an exception, stands for both a missing instance and a signed-out one.
            if (instance == null || !instance.SignedIn)
                return null;
            return new RealFileSource(instance.GetUserFilesContainer());
        }
    }
}
