// Plain stand-in for the phone-only hardware buttons of Windows.Phone.UI.Input, which the
// UWP reference lacks (a device: not rebuilt). BackPressed is raised from the current view's
// SystemNavigationManager.BackRequested, and the handlers' Handled is handed back to it.
using System;
using System.Collections.Generic;
using Windows.UI.Core;

namespace Windows.Phone.UI.Input
{
    public sealed class BackPressedEventArgs
    {
        public bool Handled { get; set; }
    }

    public static class HardwareButtons
    {
        private static readonly List<SystemNavigationManager> sJoinedViews = new List<SystemNavigationManager>();
        private static EventHandler<BackPressedEventArgs> sBackPressed;

        public static event EventHandler<BackPressedEventArgs> BackPressed
        {
            add
            {
                // Each view (the share target has its own) has its own navigation manager.
                var navigation = SystemNavigationManager.GetForCurrentView();
                if (!sJoinedViews.Contains(navigation))
                {
                    navigation.BackRequested += OnBackRequested;
                    sJoinedViews.Add(navigation);
                }
                sBackPressed += value;
            }
            remove
            {
                sBackPressed -= value;
            }
        }

        private static void OnBackRequested(object sender, BackRequestedEventArgs e)
        {
            var handlers = sBackPressed;
            if (handlers != null)
            {
                var args = new BackPressedEventArgs();
                handlers(null, args);
                e.Handled = args.Handled;
            }
        }
    }
}
