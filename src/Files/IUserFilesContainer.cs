/*
 * A file source with a browsable root folder that can also map any item back to its folder path as
 * string segments.
 */
using System.Threading.Tasks;
using System.Threading;

namespace Files {
    public delegate Task<IFile> GetFileDelegate(CancellationToken cancellationToken);

    public interface IUserFilesContainer : IUserFilesSource {
        Task<IFolder> GetRootFolderAsync(CancellationToken cancellationToken);
        Task<string[]> GetFolderPathAsync(IFolderItem folderItem, CancellationToken cancellationToken);
    }
}
