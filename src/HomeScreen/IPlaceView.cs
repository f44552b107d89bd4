/*
 * A view that runs cancellable asynchronous setup when it starts on a page.
 */
using System.Threading;
using System.Threading.Tasks;

namespace HomeScreen {
    internal interface IPlaceView {
        Task ViewStarting(JalvoZa.Controls.PlatformPage page, CancellationToken cancellationToken);
    }
}
