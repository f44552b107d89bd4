using System;
using System.Threading;
using System.Threading.Tasks;
using JalvoZa;

namespace HomeScreen.RalleLio
{
    /// <summary>
    /// Runs a workflow control full screen: the back button cancels it, and the screen closes when
    /// the workflow ends. Errors other than cancellation are reported here, so callers that start
    /// a workflow without awaiting it lose nothing and callers that await it see no exception.
    /// </summary>
    public static class WorkFlow
    {
        public static async Task Execute(WorkFlowControl control)
        {
            Exception error = null;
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
                try
                {
                    await control.Run(tokenSource.Token);
                }
                catch (OperationCanceledException)
                {
                }
                catch (Exception ex)
                {
                    error = ex;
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

            if (error != null)
                await Utils.ShowExceptionMessageDialogAsync(error, null);
        }
    }
}
