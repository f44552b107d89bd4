using System;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;

namespace JalvoZa.Comments
{
    /// <summary>
    /// Light-dismiss popup of the colour and opacity pickers, placed near a window point. A pick
    /// ends it with a value; a tap outside or a new show ends it with the dismissal value.
    /// </summary>
    internal sealed class PickerPopup<TResult>
    {
        /// <summary>
        /// Gap between the point and the picker.
        /// </summary>
        private const double kPointGap = 16;

        private readonly Popup mPopup;
        private TaskCompletionSource<TResult> mPending;
        private TResult mDismissedValue;

        public PickerPopup(UIElement content)
        {
            mPopup = new Popup { IsLightDismissEnabled = true };
            mPopup.Child = new Border
            {
                Background = new SolidColorBrush(Colors.White),
                BorderBrush = new SolidColorBrush(Colors.Gray),
                BorderThickness = new Thickness(1),
                Padding = new Thickness(4),
                Child = content
            };
            mPopup.Closed += (sender, e) => Complete(mDismissedValue);
        }

        /// <summary>
        /// Opens the picker of the given size near the point; the task ends with the pick, or with
        /// dismissedValue.
        /// </summary>
        public Task<TResult> Show(Point at, Size size, TResult dismissedValue)
        {
            // Only one pick runs at a time: an earlier one ends as dismissed.
            Complete(mDismissedValue);

            mDismissedValue = dismissedValue;
            var pending = new TaskCompletionSource<TResult>();
            mPending = pending;

            var bounds = Window.Current.Bounds;
            var origin = Place(at, size, new Size(bounds.Width, bounds.Height));
            mPopup.HorizontalOffset = origin.X;
            mPopup.VerticalOffset = origin.Y;
            mPopup.IsOpen = true;
            return pending.Task;
        }

        /// <summary>
        /// Ends the pick with a chosen value and closes the picker.
        /// </summary>
        public void Pick(TResult value)
        {
            Complete(value);
            mPopup.IsOpen = false;
        }

        private void Complete(TResult value)
        {
            var pending = mPending;
            mPending = null;
            if (pending != null)
            {
                pending.TrySetResult(value);
            }
        }

        /// <summary>
        /// Top-left corner for a picker of the given size: centred over the point, above it when
        /// there is room and below it otherwise, and kept inside the window.
        /// </summary>
        internal static Point Place(Point at, Size size, Size window)
        {
            double x = Clamp(at.X - size.Width / 2, window.Width - size.Width);
            double y = at.Y - kPointGap - size.Height;
            if (y < 0)
            {
                y = at.Y + kPointGap;
            }
            y = Clamp(y, window.Height - size.Height);
            return new Point(x, y);
        }

        private static double Clamp(double value, double max)
        {
            return Math.Max(0, Math.Min(value, max));
        }
    }
}
