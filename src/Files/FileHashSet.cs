/*
 * A HashSet of IFile whose equality and hashing both come from FolderItemComparer.Instance.
 */
using System.Collections.Generic;

namespace Files
{
    public class FileHashSet : HashSet<IFile>
    {
        public FileHashSet()
            : base(FolderItemComparer.Instance)
        {

        }

        public FileHashSet(IEnumerable<IFile> items)
            : base(items, FolderItemComparer.Instance)
        {

        }
    }
}
