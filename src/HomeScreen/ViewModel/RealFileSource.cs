/*
 * Supplies the real user file system as a file source. It requires a container up front and, on
 * request, wraps the container's root folder in a folder view model. Activation and deactivation
 * do nothing.
 */
using Files;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace HomeScreen.ViewModel
{
    public class RealFileSource : IFileSource
    {
        public RealFileSource(IUserFilesContainer userFilesContainer)
        {
            if (userFilesContainer == null)
                throw new ArgumentNullException();

            mUserFilesContainer = userFilesContainer;
        }

        #region IFileSource implementation

        async Task<IFolderViewModel> IFileSource.NewRootFolderAsync(CancellationToken cancellationToken)
        {
            // Wrap the root folder.
            IFolder folder = await mUserFilesContainer.GetRootFolderAsync(cancellationToken);
            // The root view model is given no parent.
            return new RealFolderViewModel(folder, null);
        }

        void IFileSource.Activate() { }

        void IFileSource.Deactivate() { }

        #endregion

        #region private fields

        private readonly IUserFilesContainer mUserFilesContainer;

        #endregion
    }
}
