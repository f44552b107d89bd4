using ARComponentDll;
using System;
using System.Linq;
using Windows.UI.Xaml.Input;

namespace JalvoZa
{
    /// <summary>
    /// Offers a DragTextHandler for each pen, touch or left-mouse press that the document view
    /// wants as a drag.
    /// </summary>
    internal sealed class DragTextSelectionListener : PageViewPointerEventListenerImpl
    {
        public DragTextSelectionListener(DocViewManager docViewManager)
            : base(docViewManager) { }

        public override PointerEventHandler StartSequence(PageView pageView, PointerRoutedEventArgs args)
        {
            // On Drag, stock PDFViewer will trigger selection in DragText mode.
            // NOTE: we are currently using mouse-down to start this, but really we
            // collect all in order to normalize the handling in C#.
            Windows.Devices.Input.PointerDeviceType deviceType = args.Pointer.PointerDeviceType;

            // Pen and touch are accepted on any contact, whatever the button state.
            bool wideNetMatch = (
                        deviceType.Equals(Windows.Devices.Input.PointerDeviceType.Pen)
                        || deviceType.Equals(Windows.Devices.Input.PointerDeviceType.Touch));

            bool isMouseLeftClick = deviceType.Equals(Windows.Devices.Input.PointerDeviceType.Mouse)
                        && args.GetCurrentPoint(pageView).Properties.IsLeftButtonPressed;

            // If any of the positive results are observed, we can then move on to WantsDragGesture
            // to see whether the document view wants a drag gesture.
            if (wideNetMatch || isMouseLeftClick)
            {
                uint nativeGestureID;

                // The check is by device type because any mouse press reaching here already has
                // the left button pressed.
                if (deviceType.Equals(Windows.Devices.Input.PointerDeviceType.Mouse))
                {
                    nativeGestureID = UniqueGestureID.Get(UniqueGestureID.UniqueIDModifier.kLeftClick);
                }
                else
                {
                    nativeGestureID = UniqueGestureID.Get(UniqueGestureID.UniqueIDModifier.kNoModifier);
                }

                Windows.Foundation.Point position = args.GetCurrentPoint(pageView).Position;

                // This call uses up one gesture ID; the ManipulationStarted handler asks again
                // with a fresh ID.
                if (DocViewManager.WantsDragGesture(nativeGestureID, position))
                {
                    // Marking the press handled stops other elements from acting on it once a drag
                    // is accepted.
                    args.Handled = true;

                    // Propagate this event to Manipulation, and there on to handle the below cases.
                    return new DragTextHandler(DocViewManager, args);
                }
            }

            // Null tells the event manager this listener sits out the sequence, and the next
            // listener is asked.
            return null;
        }
    }

    /// <summary>
    /// Handle up to three cases:
    /// 
    ///     1. On phone, device is Touch; Manipulation: In this case, Manipulation will 
    ///        have to be forced to handle by Touch-Start.
    ///     2. Invoke from an MouseDown with LeftButton pressed
    ///     3. Pen, invoke from MouseDown and MouseMove with LeftButton pressed
    /// </summary>
    internal sealed class DragTextHandler : AutoCancelingEventHandler
    {
        /// <summary>
        /// Runs the native drag as three phases, begin on ManipulationStarted, continue on each
        /// delta and end on completion, each with a new gesture ID.
        /// </summary>
        public DragTextHandler(DocViewManager docViewManager, PointerRoutedEventArgs args)
            : base(docViewManager, args) { }

        /// <summary>
        /// The drag comes in as translate manipulations of the page view; its own manipulation
        /// mode is kept and put back when the sequence ends.
        /// </summary>
        protected override void DoStartSequence()
        {
            mIsActive = true;
            mSavedManipulationMode = PageView.ManipulationMode;
            PageView.ManipulationMode = Windows.UI.Xaml.Input.ManipulationModes.TranslateX | Windows.UI.Xaml.Input.ManipulationModes.TranslateY;
            PageView.ManipulationStarted += PageView_ManipulationStarted;
            PageView.ManipulationDelta += PageView_ManipulationDelta;
            PageView.ManipulationCompleted += PageView_ManipulationCompleted;
        }

        protected override void DoEndSequence()
        {
            PageView.ManipulationStarted -= PageView_ManipulationStarted;
            PageView.ManipulationDelta -= PageView_ManipulationDelta;
            PageView.ManipulationCompleted -= PageView_ManipulationCompleted;
            PageView.ManipulationMode = mSavedManipulationMode;
            mIsActive = false;
        }

        /// <summary>
        /// PageView_ManipulationStarted event handler: begins tracking a drag gesture
        /// when the document view wants it.
        /// </summary>
        private void PageView_ManipulationStarted(object sender, Windows.UI.Xaml.Input.ManipulationStartedRoutedEventArgs e)
        {
            uint nativeGestureID;

            if (e.PointerDeviceType.Equals(Windows.Devices.Input.PointerDeviceType.Mouse))
            {
                nativeGestureID = UniqueGestureID.Get(UniqueGestureID.UniqueIDModifier.kLeftClick);
            }
            else
            {
                nativeGestureID = UniqueGestureID.Get(UniqueGestureID.UniqueIDModifier.kNoModifier);
            }

            var position = e.Position;

            // A manipulation already handled elsewhere, or one the view no longer wants, starts no
            // drag, so later deltas are ignored.
            if (e.Handled || !DocViewManager.WantsDragGesture(nativeGestureID, position))
            {
                return;
            }

            e.Handled = DocViewManager.HandleDragGesture(nativeGestureID, position, 
                ARComponentDll.GesturePhase.kGesturePhase_BeginTracking);

            if (e.Handled)
            {
                // Only a begin that the native side accepted lets deltas and completion through.
                mDragGestureInProgress = true;
            }
        }

        private void PageView_ManipulationDelta(object sender, Windows.UI.Xaml.Input.ManipulationDeltaRoutedEventArgs e)
        {
            var position = e.Position;

            // Deltas that come before a successful begin, or after completion, never reach the
            // native side.
            if (e.Handled || !mDragGestureInProgress)
                return;

            uint nativeGestureID;

            if (e.PointerDeviceType.Equals(Windows.Devices.Input.PointerDeviceType.Mouse))
            {
                nativeGestureID = UniqueGestureID.Get(UniqueGestureID.UniqueIDModifier.kLeftClick);
            }
            else
            {
                nativeGestureID = UniqueGestureID.Get(UniqueGestureID.UniqueIDModifier.kNoModifier);
            }

            if (DocViewManager.HandleDragGesture(nativeGestureID, position, 
                ARComponentDll.GesturePhase.kGesturePhase_ContinueTracking))
            {
                // The first accepted delta takes the session and switches to kIntercept, so taps
                // and holds from the same contact do not also fire page actions.
                if (!mIsCaptured)
                {
                    Session.Capture(this);
                    this.Session.SetPageViewGestureHandling(PageViewGestureStrategyType.kIntercept);
                    mIsCaptured = true;
                }
                e.Handled = true;
            }
        }

        private void PageView_ManipulationCompleted(object sender, Windows.UI.Xaml.Input.ManipulationCompletedRoutedEventArgs e)
        {
            if (mDragGestureInProgress)
            {
                uint nativeGestureID;

                if (e.PointerDeviceType.Equals(Windows.Devices.Input.PointerDeviceType.Mouse))
                {
                    nativeGestureID = UniqueGestureID.Get(UniqueGestureID.UniqueIDModifier.kLeftClick);
                }
                else
                {
                    nativeGestureID = UniqueGestureID.Get(UniqueGestureID.UniqueIDModifier.kNoModifier);
                }

                var position = e.Position;

                // Cleared before the native end call so a failing or reentrant end cannot be
                // followed by more continue calls.
                mDragGestureInProgress = false;

                e.Handled = DocViewManager.HandleDragGesture(nativeGestureID, position, 
                    ARComponentDll.GesturePhase.kGesturePhase_EndTracking);

                mIsCaptured = false;

                // Completion always ends this handler, whether or not the native side handled the
                // end phase.
                End();
            }
        }

        private bool mIsActive;
        private bool mDragGestureInProgress;
        private bool mIsCaptured;
        // Manipulation Related Stuff.
        private Windows.UI.Xaml.Input.ManipulationModes mSavedManipulationMode;
    }
}
