/*
 * A recent-file entry pairs a string token with file metadata and can asynchronously resolve the
 * IFile. IFileMetaData repeats the name, date, size, MIME type, source and path members without
 * their operations.
 */
using System;
using Files;
using System.Threading;
using System.Threading.Tasks;

namespace JalvoZa.Recent {
    public interface IRecentFileData {
        string Token { get; }
        IFileMetaData File { get; }
        Task<IFile> GetFileAsync(CancellationToken cancellationToken);
    }
    public interface IFileMetaData {
        string FileName { get; }
        DateTime? Modified { get; }
        ulong Size { get; }
        string MimeType { get; }
        string FileSourceID { get; }
        string Path { get; }
    }
}
