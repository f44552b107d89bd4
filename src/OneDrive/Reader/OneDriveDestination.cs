/*
 * Presents OneDrive as a save-as destination that accepts every file extension. It counts as
 * available only when the shared ReaderOneDriveInstance is signed in and the network is up, and it
 * hands out the user files container from that shared instance once it has been fetched and
 * reconnected.
 */
using Files;
using Preferences = global::JalvoZa.Preferences;
using OneDrive.Reader.REST;
using Services.Utils;
using System;
using System.Threading;
using System.Threading.Tasks;
using JalvoZa;

namespace OneDrive.Reader
{
    internal sealed class OneDriveDestination : ISaveAsDestination
    {
        Preferences.SaveAsPlace ISaveAsDestination.PrefsValue
        {
            get { return Preferences.SaveAsPlace.kOneDrive; }
        }

        bool ISaveAsDestination.SupportsFileType(string fileExtension)
        {
            return true;
        }

        Task<bool> ISaveAsDestination.IsAvailableAsync(CancellationToken cancellationToken)
        {
            return Task.FromResult(
                ReaderOneDriveInstance.SignedIn &&
                Services.Utils.Network.IsAvailable);
        }

        async Task<IUserFilesContainer> ISaveAsDestination.GetUserFilesContainerAsync(CancellationToken cancellationToken)
        {
            // GetInstanceAsync demands the UI thread, so this method must be awaited from it.
            var instance = await ReaderOneDriveInstance.GetInstanceAsync(cancellationToken);
            return instance.GetUserFilesContainer();
        }
    }
}
