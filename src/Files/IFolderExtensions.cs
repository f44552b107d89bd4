using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Files {
  /// <summary>
  /// Each lookup first searches the folder's current listing and refreshes only on a miss, so a
  /// found item never costs a refresh.
  /// </summary>
  internal static class IFolderExtensions {
    /// <summary>
    /// This function traverses the path, including fetching folders as needed. A file is assured
    /// in the last folder along the path 
    /// </summary>
    /// <param name="rootFolder">root folder to start at</param>
    /// <param name="path">path of folders to traverse</param>
    /// <param name="fileName">file to find in the last folder of the path</param>
    /// <param name="missingFolderProc">to be called if a folder doesn't exist at any point along the path</param>
    /// <param name="missingFileProc">to be called if file doesn't exist in last folder along the path</param>
    /// <param name="cancellationToken">cancel an assurance</param>
    /// <returns>null, if missingFolderProc() or missingFileProc() return null, else the file</returns>
    public async static Task<IFile> AssurePath(
        this IFolder rootFolder,
        string[] path,
        string fileName,
        MissingFolderDelegate missingFolderProc,
        MissingFileDelegate missingFileProc,
        CancellationToken cancellationToken) {
      // A null folder from the walk ends the call before any file lookup, so missingFileProc is
      // never asked for a file in a folder that was not found or supplied.
      IFolder aFolder = await rootFolder.AssureFolder(path, missingFolderProc, cancellationToken);
      if (aFolder == null)
        return null;
      return await aFolder.AssureFile(fileName, missingFileProc, cancellationToken);
    }

    /// <summary>
    /// Called by AssureFolder() to allow the caller to supply a new folder if it doesn't exist
    /// </summary>
    /// <param name="parentFolder">the folder that should contain the new folder</param>
    /// <param name="folderName">the name of the folder that should be located under the parentFolder</param>
    /// <returns>null if the folder isn't created, else the new folder</returns>
    public delegate Task<IFolder> MissingFolderDelegate(IFolder parentFolder, string folderName);

    /// <summary>
    /// Ensure that a folder path exists under the supplied folder, having the caller provide a folder if one doesn't exist.
    /// </summary>
    public async static Task<IFolder> AssureFolder(
        this IFolder folder,
        string[] folderPath,
        MissingFolderDelegate missingFolderProc,
        CancellationToken cancellationToken) {
      // An empty path returns the starting folder itself.
      foreach (var item in folderPath) {
        IFolder aFolder = folder.FindFolder(item);
        if (aFolder == null) {
          // The cached listing may be stale, so a refresh and a second search happen before the
          // caller is asked to supply the folder.
          await folder.RefreshAsync(cancellationToken);
          aFolder = folder.FindFolder(item);
          if (aFolder == null) {
            // The folder returned by the delegate becomes the parent for the next name, so later
            // names are looked up inside it.
            aFolder = await missingFolderProc(folder, item);
            if (aFolder == null) {
              // One unsupplied folder ends the whole walk; folders visited earlier stay as they
              // are.
              return null;
            }
          }
        }
        folder = aFolder;
      }
      return folder;
    }

    /// <summary>
    /// Called by AssureFile to enable the caller to create a file if it doesn't exist
    /// </summary>
    /// <param name="parentFolder">the folder that should contain the file</param>
    /// <param name="fileName">the file the caller wants to be in the supplied folder</param>
    /// <returns>null if the file isn't created, else the file</returns>
    public delegate Task<IFile> MissingFileDelegate(IFolder parentFolder, string fileName);

    /// <summary>
    /// Ensure that a file exists in the supplied folder
    /// </summary>
    /// <param name="folder">folder to look inside</param>
    /// <param name="fileName">name of the file to find</param>
    /// <param name="missingFileProc">proc to call if file doesn't exist</param>
    /// <param name="cancellationToken">cancel if needed</param>
    /// <returns>the file if exist or was created, else null</returns>
    public async static Task<IFile> AssureFile(
        this IFolder folder,
        string fileName,
        MissingFileDelegate missingFileProc,
        CancellationToken cancellationToken) {
      IFile aFile = folder.FindFile(fileName);
      if (aFile == null) {
        // As with folders, a refresh comes before missingFileProc so an existing file on disk is
        // not replaced by a caller-created one.
        await folder.RefreshAsync(cancellationToken);
        aFile = folder.FindFile(fileName);
        if (aFile == null) {
          aFile = await missingFileProc(folder, fileName);
        }
      }
      return aFile;
    }

    /// <summary>
    /// Find a folder in the supplied folder
    /// </summary>
    public static IFolder FindFolder(this IFolder folder, string folderName) {
      // Names are compared with ordinal, case-sensitive string equality; the first match wins if
      // the listing holds duplicates.
      return folder.Folders.FirstOrDefault((item) => { return item.FileName == folderName; });
    }

    /// <summary>
    /// Find a folder path under the supplied folder
    /// </summary>
    public static IFolder FindFolder(this IFolder folder, string[] folderPath) {
      // Unlike AssureFolder, this never refreshes or asks the caller, so it sees only what is
      // already listed.
      foreach (var item in folderPath) {
        IFolder aFolder = FindFolder(folder, item);
        if (aFolder == null) {
          return null;
        }
        folder = aFolder;
      }
      return folder;
    }

    /// <summary>
    /// Find a file in the supplied folder
    /// </summary>
    public static IFile FindFile(this IFolder folder, string fileName) {
      return folder.Files.FirstOrDefault((item) => { return item.FileName == fileName; });
    }

    /// <summary>
    /// Find a file or folder in the supplied folder
    /// </summary>
    public static IFolderItem FindItem(this IFolder folder, string itemName) {
      // Files are checked first, so a file and a folder sharing a name always yield the file.
      IFolderItem item = folder.FindFile(itemName);
      if (item == null) {
        item = folder.FindFolder(itemName);
      }
      return item;
    }
  }
}
