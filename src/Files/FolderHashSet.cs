/*
 * Set of folders kept unique by source ID, path and type via FolderItemComparer.
 */
using System.Collections.Generic;

namespace Files {
  public class FolderHashSet : HashSet<IFolder> {
    public FolderHashSet() :
      base(FolderItemComparer.Instance) { }

    public FolderHashSet(IEnumerable<IFolder> items) :
      base(items, FolderItemComparer.Instance) { }
  }
}
