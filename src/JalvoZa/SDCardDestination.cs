/*
 * Offers the SD card as a save-as destination for PDF files, tied to the kSDCard preference value.
 * Availability comes from the card's presence check, while the container call returns the shared
 * storage instance without checking presence.
 */
using System.Threading;
using System.Threading.Tasks;


namespace JalvoZa
{
    // ---
    // <summary>
    //  Provides support for saving files to the SD card.
    // </summary>
    // ---
    internal class SDCardDestination : ISaveAsDestination
    {
        public SDCardDestination()
        {
        }

        Preferences.SaveAsPlace ISaveAsDestination.PrefsValue { get { return Preferences.SaveAsPlace.kSDCard; } }

        Task<bool> ISaveAsDestination.IsAvailableAsync(CancellationToken cancellationToken) { return Files.SDCard.SDCardStorage.Instance.IsPresentAsync(); }

        bool ISaveAsDestination.SupportsFileType(string fileExtension)
        {
            // Exact, case-sensitive match, so ".PDF" or "pdf" is rejected.
            return fileExtension == ".pdf";
        }

        Task<Files.IUserFilesContainer> ISaveAsDestination.GetUserFilesContainerAsync(CancellationToken cancellationToken)
        {
            return Task.FromResult((Files.IUserFilesContainer)Files.SDCard.SDCardStorage.Instance);
        }
    }
}
