/*
 * Members shared by files and folders: name, path, source identifier, nullable timestamps, and
 * asynchronous deletion.
 */
using System;
using System.Threading.Tasks;

namespace Files {
    public interface IFolderItem {
        String FileName { get; }
        DateTime? Modified { get; }
        DateTime? CreationDate { get; }
        String Path { get; }
        String FileSourceID { get; }
        Task DeleteAsync();
    }
}
