/*
 * Hands a share link to the system share pane. The constructor subscribes to the current view's
 * data request event and then opens the share UI, so the handler is in place before the pane asks
 * for content. The handler fills the request with the subject and message built by the base class
 * and completes the task once. Disposing unsubscribes the handler.
 */
using System;
using System.Threading.Tasks;

using Windows.ApplicationModel.DataTransfer;

namespace HomeScreen.RalleLio
{
    class GenericLinkSharer : LinkSharer
    {
        internal GenericLinkSharer(Uri link, System.Collections.Generic.List<string> fileNames, string sender) :
            base(link, fileNames, sender)
        {
            mTask = new TaskCompletionSource<bool>();
            mDataTransferManager = DataTransferManager.GetForCurrentView();
            // Subscribing before ShowShareUI matters, because the share pane raises DataRequested
            // in response to being shown.
            mDataTransferManager.DataRequested += ShareLinkHandler;
            DataTransferManager.ShowShareUI();
        }

        public override Task Task { get { return mTask.Task; } }

        public override void Dispose()
        {
            // Detaches from the view-wide manager so a later share on the same view does not also
            // reach this handler.
            mDataTransferManager.DataRequested -= ShareLinkHandler;
        }

        TaskCompletionSource<bool> mTask;
        readonly DataTransferManager mDataTransferManager;

        private void ShareLinkHandler(DataTransferManager sender, DataRequestedEventArgs e)
        {
            DataRequest request = e.Request;
            request.Data.Properties.Title = mSubject;
            request.Data.Properties.Description = mMessage;
            request.Data.SetText(mMessage);
            // The source is cleared after its first completion, so later data requests still fill
            // the package but do not complete the task again.
            if (mTask != null)
            {
                var task = mTask;
                mTask = null;
                task.TrySetResult(true);
            }
        }
    }
}
