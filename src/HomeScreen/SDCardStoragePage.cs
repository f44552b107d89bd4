/*
 * Shows the SD card as a folder page: the constructor sets the title, icon and the message used
 * when inactive. Each request for a file source returns one shared RealFileSource only while the
 * card is present, and null otherwise.
 */
using JalvoZa;
using HomeScreen.ViewModel;
using System.Threading;
using System.Threading.Tasks;
using IFile = Files.IFile;
using IFolder = Files.IFolder;
using ArgumentNullException = System.ArgumentNullException;

using Files.SDCard;

namespace HomeScreen
{
    public sealed class SDCardStoragePage : Controls.FolderViewPage
    {
        public SDCardStoragePage()
        {
            Title = LocalizedStrings.IDS_SDCARD_LABEL;
            Icon = ThemedIcons.SDCardStorageIcon;
            ViewModel.InactiveMessage = LocalizedStrings.IDS_NO_SD_CARD_ERROR;
        }

        protected async override Task<IFileSource> NewFileSource(CancellationToken cancellationToken)
        {
            bool sdCardIsPresent;

            sdCardIsPresent = await SDCardStorage.Instance.IsPresentAsync();

            // Checked after the await, so a request cancelled during the presence check returns
            // nothing even if the check succeeded.
            cancellationToken.ThrowIfCancellationRequested();

            return sdCardIsPresent ? sSDCardStorageModel : null;
        }

        // Our static instance for all time.
        static IFileSource sSDCardStorageModel = new RealFileSource(SDCardStorage.Instance);
    }
}
