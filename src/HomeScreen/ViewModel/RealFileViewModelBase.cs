/*
 * Exposes a subclass-supplied file through the file view model: metadata is read from File on each
 * access, the menu comes from FileActionPopup, and deletion is forwarded to the file.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace HomeScreen.ViewModel
{
    public abstract class RealFileViewModelBase : FileViewModel
    {
        public abstract Files.IFile File { get; }
        protected RealFileViewModelBase(string fileName, IFolderViewModel parent)
            : base(fileName, parent)
        {

        }

        public override IEnumerable<ContextMenuItem> GetContextMenuCommands()
        {
            return FileActionPopup.BuildFileMenu(this);
        }

        public virtual DateTime? Modified => File.Modified;

        public virtual ulong Size => File.Size;
        public override string MimeType => File.MimeType;

        public override string FileSourceID => File.FileSourceID;
        public override Files.GetFileDelegate GetFileProc
        {
            // The delegate ignores its argument and reads File only when invoked, wrapped in a
            // completed task.
            get { return _ => Task.FromResult(File); }
        }


        protected override async Task<bool> OnDeleteAsync()
        {
            await File.DeleteAsync();
            // If DeleteAsync throws, the exception propagates and false is never returned.
            return true;
        }
    }
}
