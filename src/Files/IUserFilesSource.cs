/*
 * A file source with a string ID that resolves an item ID into a file.
 */
using System.Threading.Tasks;
using System.Threading;

namespace Files {
    public interface IUserFilesSource {
        string ID { get; }
        Task<IFile> FileFromPathAsync(string itemID, CancellationToken cancellationToken);
    }
}
