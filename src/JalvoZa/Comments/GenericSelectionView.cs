/*
 * Shows a piece of content inside a full-window popup, framed by a light blue border, and reports
 * back when the user dismisses it. The constructor builds a canvas the size of the window, adds an
 * invisible layer that catches pointer presses anywhere, then adds the bordered content and opens
 * the popup. A press on that layer closes the popup, and the popup's Closed handler passes the
 * stored press event to the caller's close handler before calling Dismiss. MoveTo and ScreenRect
 * both work on the border, so positions refer to the content's corner rather than the frame's.
 */
using System;
using Windows.Foundation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI;
using System.Runtime;
using Windows.UI.Core;

namespace JalvoZa.Comments
{
    internal partial class GenericSelectionView
    {
        private FrameworkElement mContent;
        private DismissalDelegate mCloseHandler;
        private Popup mPopup;
        private Canvas mRoot;
        /// <summary>
        /// The last press on the dismissal layer, stored so the Closed handler can pass it on; if
        /// the popup closes some other way, the handler gets whatever this last held, or null if
        /// there was none.
        /// </summary>
        PointerRoutedEventArgs mDismissalEvent;
        public delegate void DismissalDelegate(PointerRoutedEventArgs pointerPressedEvent);
 
        private const int kHighlightBorderRed = 152;
        private const int kHighlightBorderGreen = 186;
        private const int kHighlightBorderBlue = 255;
        private const int kHighlightThickness = 2;
        private const int kHighlightOffset = 2;

        // this value is the size of the stamp or textbox in inches
        private const float kSelectionInches = 0.5f;

        public GenericSelectionView(FrameworkElement content, double initialX, double initialY, DismissalDelegate closeHandler)
        {
            mCloseHandler = closeHandler;

            Rect bounds = Window.Current.Bounds;

            // outermost popup; this will accept input
            mPopup = new Popup();

            // inner canvas, contains light-dismiss and the content UI
            mRoot = new Canvas();
            // Sizing the root and the dismissal layer to the window bounds lets presses anywhere
            // in the window reach the dismissal layer.
            mRoot.Width = bounds.Width;
            mRoot.Height = bounds.Height;
            mPopup.Child = mRoot;

            //
            // add canvas that covers whole screen; will always accept a click
            //
            var lightDismissArea = new Canvas();
            lightDismissArea.Background = new Windows.UI.Xaml.Media.SolidColorBrush(Colors.Black);
            // The black brush keeps the layer hit-testable, and zero opacity hides it.
            lightDismissArea.Opacity = 0;
            lightDismissArea.Width = bounds.Width;
            lightDismissArea.Height = bounds.Height;
            lightDismissArea.PointerPressed += BackgroundPointerPressed;
            mRoot.Children.Add(lightDismissArea);

            //
            // add content to view
            //
            float elementSize = App.Instance.GetLogicalDPI() * kSelectionInches;
            content.Width = elementSize;
            content.Height = elementSize;

            Border b = new Border();
            b.BorderThickness = new Thickness(kHighlightThickness);
            Windows.UI.Color c = Windows.UI.Color.FromArgb(0xFF, kHighlightBorderRed, kHighlightBorderGreen, kHighlightBorderBlue);
            b.BorderBrush = new SolidColorBrush(c);
            b.Child = content;
            b.Padding = new Thickness(kHighlightOffset);
            // mContent holds the border, not the caller's element, so moving and measuring include
            // the frame.
            mContent = b;
            mRoot.Children.Add(mContent);

            // Must run after mContent is assigned, since MoveTo positions it.
            MoveTo(initialX, initialY);

            mPopup.IsLightDismissEnabled = true;
            mPopup.Closed += HandleLightDismiss;
            mPopup.IsOpen = true;
        }

        ~GenericSelectionView()
        {
        }

        public UIElement Screen
        {
            get
            {
                return mRoot;
            }
        }

        public UIElement View
        {
            get { return mContent; }
        }

        public void MoveTo(double newX, double newY)
        {
            // Border thickness plus padding, 2 + 2 = 4, so MoveTo(100, 50) places the border at
            // (96, 46) and the content itself at (100, 50).
            int frameInset = kHighlightThickness + kHighlightOffset;
            Canvas.SetLeft(mContent, newX - frameInset);
            Canvas.SetTop(mContent, newY - frameInset);
        }

        // Get the screen coordinates of the popup view
        public Rect ScreenRect()
        {
            Rect retRect;

            // Maps the border's top-left corner into the coordinates of the window's root content.
            Point pos = mContent.TransformToVisual(Windows.UI.Xaml.Window.Current.Content).TransformPoint(new Point(0.0, 0.0));

            // ActualWidth and ActualHeight include the frame, for example 48 + 2 * 4 = 56, and are
            // zero until layout has run.
            retRect = new Rect(pos.X, pos.Y, mContent.ActualWidth, mContent.ActualHeight);

            return retRect;
        }


        // Dismiss the popup
        void BackgroundPointerPressed(object sender, PointerRoutedEventArgs e)
        {
            // Stored before closing because setting IsOpen to false raises Closed, and
            // HandleLightDismiss reads this field.
            mDismissalEvent = e;
            if (mPopup != null)
            {   
                mPopup.IsOpen = false;    
            }
        }

        void HandleLightDismiss(Object sender, Object e)
        {
            // The caller is notified before Dismiss runs.
            mCloseHandler(mDismissalEvent);
            Dismiss();
        }
    }
}
