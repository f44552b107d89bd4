/*
 * Contract for a folder that exposes child folders and files as read-only lists, refreshed
 * asynchronously, plus a delegate for adding a file.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using System;
using Windows.Storage;

namespace Files {
    /// <summary>
    /// Returns the new file together with a RenameReason saying whether and why the requested name
    /// was changed.
    /// </summary>
    public delegate Task<Tuple<IFile, RenameReason>> IFolderNewFileDelegate(String fileName, StorageFile srcFile, CollisionOptions options, CancellationToken cancellationToken);

    public interface IFolder : IFolderItem {
        Task RefreshAsync(CancellationToken token);
        IReadOnlyList<IFolder> Folders { get; }
        IReadOnlyList<IFile> Files { get; }
        IFolderNewFileDelegate NewFile { get; }
    }
}
