/*
 * Keeps folder items unique by identity rather than by reference, using one shared comparer whose
 * equality and hash both rest on source ID and path.
 */
using System.Collections.Generic;

namespace Files {
  /// <summary>
  /// FolderItemHashSet is useful keeping a unique set of folder items.
  /// </summary>
  public class FolderItemHashSet : HashSet<IFolderItem> {
    public FolderItemHashSet() :
      base(FolderItemComparer.Instance) { }

    public FolderItemHashSet(IEnumerable<IFolderItem> items) :
      base(items, FolderItemComparer.Instance) { }
  }

  public class FolderItemComparer : IEqualityComparer<IFolderItem> {
    private static readonly FolderItemComparer sInstance = new FolderItemComparer();

    public static FolderItemComparer Instance {
      get {
        return sInstance;
      }
    }

    public bool Equals(IFolderItem item1, IFolderItem item2) {
      return item1.SameItem(item2);
    }

    /// <summary>
    /// Equal items share source ID and path, so they get equal hashes; type is left out of the hash
    /// and only separates items in Equals.
    /// </summary>
    public int GetHashCode(IFolderItem item) {
      if (item == null)
        return 47;
      return item.FileSourceID.GetHashCode() ^ item.Path.GetHashCode();
    }
  }
}
