using System.Threading;
using System.Threading.Tasks;


namespace JalvoZa
{
    // ---
    // <summary>
    //  Provides support for saving files internal local storage.
    // </summary>
    // <remarks>
    //  It is not necessary to call the 'Register' method to use this class; internal storage
    //  is always available.
    // </remarks>
    // ---
    internal class InternalStorageDestination : ISaveAsDestination
    {
        public InternalStorageDestination()
        {
        }

        /// <summary>
        /// Each destination maps to its own SaveAsPlace value; this one is kPhone.
        /// </summary>
        Preferences.SaveAsPlace ISaveAsDestination.PrefsValue { get { return Preferences.SaveAsPlace.kPhone; } }

        Task<bool> ISaveAsDestination.IsAvailableAsync(CancellationToken cancellationToken)
        {
            // Internal storage never needs probing, so this completes at once with true and
            // ignores the cancellation token.
            return Task.FromResult(true);
        }

        bool ISaveAsDestination.SupportsFileType(string fileExtension)
        {
            // The comparison is exact and case-sensitive, so ".PDF" or "pdf" is rejected.
            return fileExtension == ".pdf";
        }

        Task<Files.IUserFilesContainer> ISaveAsDestination.GetUserFilesContainerAsync(CancellationToken cancellationToken)
        {
            // Hands back the shared InternalStorage instance rather than a new container.
            return Task.FromResult((Files.IUserFilesContainer)Files.Internal.InternalStorage.Instance);
        }
    }
}
