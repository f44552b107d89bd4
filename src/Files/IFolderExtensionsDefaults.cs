using System;
using System.Threading;
using System.Threading.Tasks;

namespace Files {
  /// <summary>
  /// Overloads without delegates: missing folders or files are never created, so a null result just
  /// means not found after one refresh.
  /// </summary>
  internal static class IFolderExtensionsDefaults {
    /// <summary>
    /// This function traverses the path, including fetching folders as needed. A file is assured
    /// in the last folder along the path 
    /// </summary>
    /// <param name="rootFolder">root folder to start at</param>
    /// <param name="path">path of folders to traverse</param>
    /// <param name="fileName">file to find in the last folder of the path</param>
    /// <returns>null, if a folder or the file doesn't exist, else the file</returns>
    public static Task<IFile> AssurePath(
        this IFolder rootFolder,
        string[] path,
        string fileName,
        CancellationToken cancellationToken) {
      return IFolderExtensions.AssurePath(rootFolder, path, fileName, DefaultFolderProc, DefaultFileProc, cancellationToken);
    }

    /// <summary>
    /// Ensure that a folder path exists under the supplied folder.
    /// </summary>
    public static Task<IFolder> AssureFolder(
        this IFolder folder,
        string[] path,
        CancellationToken cancellationToken) {
      return IFolderExtensions.AssureFolder(folder, path, DefaultFolderProc, cancellationToken);
    }

    /// <summary>
    /// Ensure that a file exists in the supplied folder
    /// </summary>
    /// <param name="folder">folder to look inside</param>
    /// <param name="fileName">name of the file to find</param>
    /// <param name="cancellationToken">cancel if needed</param>
    /// <returns>the file if exist, else null</returns>
    public static Task<IFile> AssureFile(
        this IFolder folder,
        string fileName,
        CancellationToken cancellationToken) {
      return IFolderExtensions.AssureFile(folder, fileName, DefaultFileProc, cancellationToken);
    }

    /// <summary>
    /// Returning a completed null task makes the walk stop at the first missing folder.
    /// </summary>
    private static Task<IFolder> DefaultFolderProc(IFolder folder, string folderName) {
      return Task.FromResult<IFolder>(null);
    }

    private static Task<IFile> DefaultFileProc(IFolder folder, string folderName) {
      return Task.FromResult<IFile>(null);
    }

    public async static Task<IFolderItem> AssureItem(
        this IFolder folder,
        string itemName,
        CancellationToken cancellationToken) {
      IFolderItem item = folder.FindItem(itemName);
      if (item == null) {
        // Only one refresh is made; if the item is still absent the result is null.
        await folder.RefreshAsync(cancellationToken);
        item = folder.FindItem(itemName);
      }
      return item;
    }
  }
}
