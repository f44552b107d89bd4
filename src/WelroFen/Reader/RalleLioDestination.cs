/*
 * Adapts the shared service instance to the save-as destination interface. It accepts every file
 * extension and gets its file container from the instance that is created lazily on first use.
 */
using System.Threading;
using System.Threading.Tasks;

using JalvoZa;

using WelroFen.Instance;

using Files;

using Services.Utils;

namespace WelroFen.Reader
{
	internal sealed class RalleLioDestination : ISaveAsDestination
	{
		bool ISaveAsDestination.SupportsFileType(string fileExtension)
		{
			return true;
		}

		Task<bool> ISaveAsDestination.IsAvailableAsync(CancellationToken cancellationToken)
		{
			// Both flags are read synchronously and wrapped in a completed task, so no instance is
			// created and no reconnect is attempted here.
			return Task.FromResult(ReaderWelroFenInstance.SignedIn && Network.IsAvailable);
		}

		Preferences.SaveAsPlace ISaveAsDestination.PrefsValue
		{
			get { return Preferences.SaveAsPlace.kRalleLio; }
		}

		async Task<IUserFilesContainer> ISaveAsDestination.GetUserFilesContainerAsync(CancellationToken cancellationToken)
		{
			var instance = await ReaderWelroFenInstance.GetInstanceAsync(cancellationToken);

			return instance.UserFilesContainer;
		}
	}
}
