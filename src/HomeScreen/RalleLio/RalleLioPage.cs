/*
 * Builds the cloud folder browser on the signed-in folder view, with RalleLioIntroPage handed to
 * the base. NewFileSource returns a CloudFileSource only while the shared instance is signed in,
 * and that source's root folder view model pairs the cloud root folder with the instance's
 * conversions.
 */
using System.Threading;
using System.Threading.Tasks;
using JalvoZa;
using WelroFen.Files;
using WelroFen.Instance;
using WelroFen.Reader;
using HomeScreen.Controls;
using HomeScreen.ViewModel;

namespace HomeScreen.RalleLio
{
    /// <summary>
    /// Browser of the cloud folders: cloud files merged with the queued and finished conversions
    /// whose results go to the folder shown.
    /// </summary>
    public sealed class RalleLioPage : SignedInFolderViewPage
    {
        public RalleLioPage()
            : base(typeof(RalleLioIntroPage))
        {
            Title = LocalizedStrings.IDS_DOCUMENT_CLOUD_SHORT_LABEL;
            Icon = ThemedIcons.CloudDocIcon;
        }

        protected override async Task<IFileSource> NewFileSource(CancellationToken cancellationToken)
        {
            WelroFenInstance welroFen = await ReaderWelroFenInstance.GetInstanceAsync(cancellationToken);
            return welroFen.SignedIn ? new CloudFileSource(welroFen) : null;
        }

        private sealed class CloudFileSource : IFileSource
        {
            private readonly WelroFenInstance mWelroFen;

            public CloudFileSource(WelroFenInstance welroFen)
            {
                mWelroFen = welroFen;
            }

            async Task<IFolderViewModel> IFileSource.NewRootFolderAsync(CancellationToken cancellationToken)
            {
                // The cast throws InvalidCastException if the container's root folder is not a
                // WelroFenFolder.
                var root = (WelroFenFolder)await mWelroFen.UserFilesContainer.GetRootFolderAsync(cancellationToken);
                return new PlaceHolderFolderViewModel(root, null, mWelroFen.Conversions);
            }

            /// <summary>
            /// Activate and Deactivate do nothing, because the source holds no subscription or
            /// state beyond the instance.
            /// </summary>
            void IFileSource.Activate() { }

            void IFileSource.Deactivate() { }
        }
    }
}
