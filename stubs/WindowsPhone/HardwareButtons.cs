// Plain stand-in for the phone-only hardware buttons of Windows.Phone.UI.Input, which the
// UWP reference lacks (a device: not rebuilt). Nothing raises BackPressed here.
using System;

namespace Windows.Phone.UI.Input
{
    public sealed class BackPressedEventArgs
    {
        public bool Handled { get; set; }
    }

    public static class HardwareButtons
    {
        public static event EventHandler<BackPressedEventArgs> BackPressed;
    }
}
