/*
 * Wraps a content view in a canvas of matching size so it can be resized by dragging handles. A
 * manipulation-start handler records the view's on-screen rectangle in the base fields. Each later
 * drag step rebuilds position and size from that record plus the total pointer movement. It then
 * moves the view and gives the same width and height to the content view and its parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Shapes;

namespace JalvoZa.Comments
{
    class ResizableSelectionView : GenericSelectionView
    {
        private FrameworkElement mSrcContentView;
        private List<SelectionHandle> mSelectionHandles;

        // geometry captured at the start of a drag
        private double mBaseX;
        private double mBaseY;
        private double mBaseW;
        private double mBaseH;

        /// <summary>
        /// Lower bound, in pixels, for width and height during a resize.
        /// </summary>
        private const double MIN_SIZE = 32.0;

        public static GenericSelectionView Create(FrameworkElement contentView, double initialX, double initialY,
            DismissalDelegate closeHandler)
        {
            // Wrap the content view with this selection land. We do not
            // set padding here, as we are avoiding touching the content view
            // in any way.
            Canvas parentCanvas = new Canvas();
            parentCanvas.Children.Add(contentView);
            // A Canvas does not size itself to its children, so its size is copied from the
            // content view.
            parentCanvas.Width = contentView.Width;
            parentCanvas.Height = contentView.Height;

            return new ResizableSelectionView(parentCanvas, contentView, parentCanvas, initialX, initialY,
                 closeHandler);
        }

        private void startDrag()
        {
            // Records the geometry once per drag, so every doDrag step works from these values and
            // not from the current size.
            var r = ScreenRect();
            mBaseX = r.X;
            mBaseY = r.Y;
            mBaseW = r.Width;
            mBaseH = r.Height;
        }

        /// <summary>
        /// The delta must be the total movement since startDrag, not the change since the previous
        /// call.
        /// </summary>
        private void doDrag(SelectionHandle handle, Point delta)
        {
            double x = mBaseX; double y = mBaseY;
            double w = mBaseW; double h = mBaseH;
            // Left and top handles move the origin and shrink by the same amount. For example,
            // with X 100 and width 200, a left delta of 30 gives X 130 and width 170, while a
            // right handle gives width 230.
            if (handle.isLeft())
            {
                x += delta.X;
                w -= delta.X;
            }
            else
            {
                w += delta.X;
            }

            if (handle.isTop())
            {
                y += delta.Y;
                h -= delta.Y;
            }
            else
            {
                h += delta.Y;
            }

            // A computed width of 20 becomes 32.
            w = Math.Max(w, MIN_SIZE);
            h = Math.Max(h, MIN_SIZE);
            MoveTo(x, y);
            mSrcContentView.Width = w;
            mSrcContentView.Height = h;
            (mSrcContentView.Parent as FrameworkElement).Width = w;
            (mSrcContentView.Parent as FrameworkElement).Height = h;
        }

        private void startDrag(object sender, ManipulationStartedRoutedEventArgs args)
        {
            startDrag();
            // Marks the event handled so it stops bubbling to parent elements.
            args.Handled = true;
        }

        private ResizableSelectionView(Panel wrapperView, FrameworkElement contentView, Panel viewToSizeAndPosition,
            double initialX, double initialY, DismissalDelegate closeHandler)
            : base(contentView, initialX, initialY, closeHandler)
        {
        }
    }
}
