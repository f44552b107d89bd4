using System;
using System.Threading;
using System.Threading.Tasks;
using JalvoZa;

namespace HomeScreen.RalleLio
{
    /// <summary>
    /// Runs a workflow control full screen: the back button cancels it, and the screen closes when
    /// the workflow ends. Cancellation ends it quietly; any other error is passed on to the caller
    /// once the screen is closed.
    /// </summary>
    public static class WorkFlow
    {
        public static async Task Execute(WorkFlowControl control)
        {
            using (var tokenSource = new CancellationTokenSource())
            {
                var dialog = new ModalDialog<bool>()
                {
                    Child = control,
                    SetContentSize = ModalDialog<bool>.FullScreen,
                    BackgroundBrightness = 1.0,
                    LightDismiss = null,
                    BackButtonHandler = tokenSource.Cancel,
                    HideBottomAppBar = true,
                    HideStatusBar = true,
                };
                var shown = dialog.ShowAsync();
                // A step that does not watch the token (a confirmation or options screen) still
                // ends on back: the run is raced against the cancellation.
                var cancelled = new TaskCompletionSource<bool>();
                try
                {
                    using (tokenSource.Token.Register(() => cancelled.TrySetCanceled()))
                        await await Task.WhenAny(control.Run(tokenSource.Token), cancelled.Task);
                }
                catch (OperationCanceledException)
                {
                }
                finally
                {
                    dialog.Done(true);
                }

                try
                {
                    await shown;
                }
                catch (OperationCanceledException)
                {
                }
            }
        }
    }
}
