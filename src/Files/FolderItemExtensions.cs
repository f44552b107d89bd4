/*
 * Type tests and an identity check for folder items: two items are the same when source ID, path
 * and runtime type all match, and null matches only null.
 */
namespace Files {
  public static class FolderItemExtensions {
    public static bool IsFile(this IFolderItem folderItem) {
      return folderItem is IFile;
    }

    public static bool IsFolder(this IFolderItem folderItem) {
      return folderItem is IFolder;
    }

    public static bool SameItem(this IFolderItem file1, IFolderItem file2) {
      if (file1 != null) {
        if (file2 == null)
          return false;
        return _SameItem(file1, file2);
      }
      else if (file2 == null) {
        return true;
      }
      return false;
    }

    /// <summary>
    /// A file and a folder sharing source ID and path are not the same item, because their runtime
    /// types differ.
    /// </summary>
    private static bool _SameItem(IFolderItem file1, IFolderItem file2) {
      if (file1.FileSourceID == file2.FileSourceID &&
          file1.Path == file2.Path) {
        if (file1.GetType().Equals(file2.GetType())) {
          return true;
        }
        else {
          return false;
        }
      }
      return false;
    }
  }
}
