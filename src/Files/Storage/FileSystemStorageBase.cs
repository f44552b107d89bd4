/*
 * Maps a file-system path to the matching file under a container's root folder, returning null
 * when the path is blank, the file cannot be got, or the root is not storage-backed.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Files.Storage {
  internal abstract class FileSystemStorageBase {
    protected FileSystemStorageBase() {

    }

    protected async static Task<IFile> FileFromFileSystemPathAsync(
        IUserFilesContainer filesSource,
        string fileSystemPath,
        CancellationToken cancellationToken) {
      Windows.Storage.StorageFile particularFile;
      // Any exception, including the cancellation thrown below, is swallowed and yields null.
      try {
        if (string.IsNullOrWhiteSpace(fileSystemPath))
          return null;
        particularFile = await Adobe.Utils.Files.StorageFileUtils.SafeGetFileAsync(fileSystemPath);
        cancellationToken.ThrowIfCancellationRequested();
        if (particularFile == null)
          return null;
        IFolder folder = await filesSource.GetRootFolderAsync(cancellationToken);
        StorageFolderImpl aFolder = folder as StorageFolderImpl;
        if (aFolder == null)
          return null;
        return await aFolder.AssurePath(particularFile, cancellationToken);
      }
      catch (System.Exception) {
      }
      return null;
    }
  }
}
