using System;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;

namespace Adobe.Utils
{
    /// <summary>
    /// Checks and posts work for the thread of the app's main view.
    /// </summary>
    public static class UIThread
    {
        private static CoreDispatcher Dispatcher
        {
            get { return CoreApplication.MainView.Dispatcher; }
        }

        public static bool IsUIThread
        {
            get { return Dispatcher.HasThreadAccess; }
        }

        /// <summary>
        /// Throws when called from any thread other than the UI thread.
        /// </summary>
        public static void RequireUIThread(string caller = null)
        {
            if (!IsUIThread)
            {
                throw new InvalidOperationException((caller ?? "This call") + " must be made on the UI thread");
            }
        }

        /// <summary>
        /// Throws when called from the UI thread.
        /// </summary>
        public static void RequireNonUIThread()
        {
            if (IsUIThread)
            {
                throw new InvalidOperationException("This call must not be made on the UI thread");
            }
        }

        /// <summary>
        /// Queues the action on the UI thread and returns at once.
        /// </summary>
        public static void PostToUIThread(Action action)
        {
            var ignored = Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () => action());
        }
    }
}
