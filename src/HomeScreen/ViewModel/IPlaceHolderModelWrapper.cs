/*
 * Internal contract for a placeholder entry tied to a file and a background file-operation record.
 * It exposes a status icon and message, context-menu commands, Boolean-returning tap handling, and
 * deletion supplied as a delegate that the caller must invoke.
 */
using System;
using System.Threading.Tasks;
using System.Threading;
using Files;
using Windows.UI.Xaml.Media;
using System.Collections.Generic;
using Adobe.Files.Background;

namespace HomeScreen.ViewModel {

    internal interface IPlaceHolderModelWrapper {
        IFile File { get; }

        BackgroundFileOpRecord BackgroundFileOpRecord { get; }

        ImageSource StatusIcon { get; }

        String StatusMessage { get;  }

        IEnumerable<ContextMenuItem> GetContextMenuCommands();

        Task<Boolean> HandleTapAsync(CancellationToken cancellationToken);

        Func<Task<Boolean>> DeleteAsyncProc { get; }
    }
}
