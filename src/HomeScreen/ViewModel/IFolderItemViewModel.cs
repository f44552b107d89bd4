/*
 * View-model members common to files and folders: name, a content Type, context-menu commands,
 * parent folder, selection state, and asynchronous deletion.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace HomeScreen.ViewModel {
    public interface IFolderItemViewModel {
        String FileName { get; }
        Type ItemContentType { get; }
        IEnumerable<ContextMenuItem> GetContextMenuCommands();
        IFolderViewModel Parent { get; }
        Boolean Selected { get; set; }
        Task DoDeleteAsync();
    }
}
