using System;
using System.Threading;
using Windows.ApplicationModel.Activation;
using Windows.UI.Core;
using Windows.UI.Xaml;
using JalvoZa.Util;

namespace JalvoZa
{
    sealed partial class App
    {
        /// <summary>
        /// The engine queues its work from its own threads; the delegate returned here posts each
        /// piece onto the dispatcher of the window that was current when it was asked for (the UI
        /// thread of the first activation).
        /// </summary>
        private static ARComponentDll.CustomDispatchedHandlerDelegate GetCustomDispatchedHandlerDelegate()
        {
            CoreDispatcher dispatcher = Window.Current.Dispatcher;
            return (DispatchedHandler handler) =>
            {
                var ignored = dispatcher.RunAsync(CoreDispatcherPriority.Normal, handler);
            };
        }

        /// <summary>
        /// Another app shares a file with this one: the share page turns it into a PDF through the
        /// cloud service, then steps back and reports the share completed.
        /// </summary>
        protected override async void OnShareTargetActivated(ShareTargetActivatedEventArgs args)
        {
            await SafeCall.Invoke(async () =>
            {
                await OnActivatedEvent(args);

                // The share target gets its own window; the start page sits under the share page
                // so that the share page's way back ends on it.
                var frame = CreateRootFrame();
                frame.Navigate(StartPageType);
                frame.Navigate(typeof(HomeScreen.SharePage), args.ShareOperation);

                Window.Current.Content = frame;
                Window.Current.Activate();
            });
        }
    }
}
