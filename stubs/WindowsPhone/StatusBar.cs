// Plain stand-in for the phone-only Windows.UI.ViewManagement.StatusBar, which the UWP
// reference lacks (a device's system tray: not rebuilt). It keeps the colours and the visibility
// that the app sets, and while shown it occludes a strip of the phone's status bar height across
// the window's top; nothing is drawn.
using System;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI;

namespace Windows.UI.ViewManagement
{
    public sealed class StatusBar
    {
        private const double Height = 26.67;
        private static readonly StatusBar sCurrent = new StatusBar();
        private bool mVisible = true;

        public static StatusBar GetForCurrentView()
        {
            return sCurrent;
        }

        public Rect OccludedRect
        {
            get { return mVisible ? new Rect(0, 0, Windows.UI.Xaml.Window.Current.Bounds.Width, Height) : Rect.Empty; }
        }

        public Color? BackgroundColor { get; set; }
        public double BackgroundOpacity { get; set; }
        public Color? ForegroundColor { get; set; }

        public IAsyncAction ShowAsync()
        {
            mVisible = true;
            return Task.CompletedTask.AsAsyncAction();
        }

        public IAsyncAction HideAsync()
        {
            mVisible = false;
            return Task.CompletedTask.AsAsyncAction();
        }
    }
}
