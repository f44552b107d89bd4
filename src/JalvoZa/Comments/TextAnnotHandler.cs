/*
 * Handles a pointer press on a text (sticky note) annotation. It selects the note, then lets a
 * per-device sub-handler turn the press, moves and release into a popup note, a context menu or a
 * drag that moves the note. On start it captures the session, turns off page manipulation and
 * overlays a selection view whose screen and view events feed the current sub-handler held in
 * mPointerEventHandler. A sub-handler's Released result decides whether the handler stays alive:
 * false dismisses it at once, while true keeps it until a menu choice or later event ends it.
 * DoEnd restores the page's manipulation mode and clears the comment and sub-handler.
 */
using System;
using System.Linq;
using ARComponentDll;
using Windows.Foundation;
using Windows.UI.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Input;
using Adobe.Utils;
using Adobe.Utils.Wrappers;
using Windows.UI.Popups;
using Windows.Devices.Input;
using Comment= ARComponentDll.Comment;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Imaging;

namespace JalvoZa.Comments
{
    internal sealed partial class TextAnnotHandler : PointerEventHandlerImpl
    {
        /// <summary>
        /// The note being handled; DoEnd and the context-menu delete path set it to null, after
        /// which ShowPopupNote and ShowContextMenu do nothing.
        /// </summary>
        private Comment mSelectedComment = null;
        /// <summary>
        /// Overlay created by Select; its Screen gets the press, move and release events and its
        /// View gets tap, right-tap and hold events.
        /// </summary>
        private GenericSelectionView mSelectionView = null;
        /// <summary>
        /// Current sub-handler; DoStart picks it by device, and DraggablePointerEventHandler later
        /// swaps in a PointerDragHandler once a drag begins.
        /// </summary>
        private TextSubHandler mPointerEventHandler;
        /// <summary>
        /// Page manipulation mode saved by DoStart so that DoEnd can put it back after setting it
        /// to None.
        /// </summary>
        private Windows.UI.Xaml.Input.ManipulationModes mSavedManipulationMode;

        /// <summary>
        /// Distance in window units the pointer must travel from its press point before a move
        /// counts as a drag.
        /// </summary>
        private const double kMoveThreshold = 8d;
        /// <summary>
        /// DateTime ticks are 100 ns, so 3,000,000 ticks is 0.3 s: a touch held longer than this
        /// opens the context menu instead of the popup note.
        /// </summary>
        private const long kHoldThresholdTicks = 3000000L;

        /// <summary>
        /// Wraps each forwarded pointer call so that an exception thrown by the sub-handler does
        /// not leave the event handler.
        /// </summary>
        private readonly WrappedCall mExceptionHandler = WrappedCall.CreateSilentHandler();

        public TextAnnotHandler(Comment comment, DocViewManager docViewManager, PointerRoutedEventArgs pointerEvent) : base(docViewManager, pointerEvent)
        {
            this.mSelectedComment = comment;
        }

        #region Overridden Methods
        /// <summary>
        /// Order matters: the selection view must exist before the sub-handler is built, and the
        /// initial press is forwarded last so the sub-handler records its start point and time.
        /// </summary>
        protected override void DoStart()
        {
            Session.Capture(this);
            // Manipulation is turned off so that pointer moves drive the note instead of panning
            // or zooming the page; DoEnd restores the saved mode.
            mSavedManipulationMode = PageView.ManipulationMode;
            PageView.ManipulationMode = Windows.UI.Xaml.Input.ManipulationModes.None;
            Select();
            PointerDeviceType deviceType = PointerEvent.Pointer.PointerDeviceType;
            switch (deviceType)
            {
                case PointerDeviceType.Mouse:
                    bool isLeft = PointerEvent.GetCurrentPoint(null).Properties.IsLeftButtonPressed;
                    // A mouse press with the left button gets click or drag handling; any other
                    // button gets the context-menu handler.
                    if (isLeft == true)
                    {
                        // Left 
                        mPointerEventHandler = new LeftMouseHandler(this);
                    }
                    else
                    {
                        // Right
                        mPointerEventHandler = new RightMouseHandler(this);
                    }
                    break;
                // Touch, pen and any other non-mouse device share the touch handler, which tells a
                // tap from a hold by elapsed time.
                default:
                    mPointerEventHandler = new TouchHandler(this);
                    break;
            }
            Session.SetPageViewGestureHandling(PageViewGestureStrategyType.kIntercept);
            // Replays the press that started this handler so start position and time come from the
            // original event.
            mPointerEventHandler.Pressed(PointerEvent.GetCurrentPoint(null).Position);
        }

        protected override void DoEnd()
        {
            Deselect();
            PageView.ManipulationMode = mSavedManipulationMode;
            // Clearing both fields makes any late popup or menu request return early instead of
            // acting on an ended handler.
            this.mPointerEventHandler = null;
            this.mSelectedComment = null;
        }
        #endregion

        /// <summary>
        /// Does nothing once Session is null, which covers repeat calls after the handler has
        /// ended; otherwise it hands the dismissing event, null in every call here, to the session
        /// before ending.
        /// </summary>
        private void Dismiss(PointerRoutedEventArgs dismissalEvent)
        {
            if (this.Session == null)
            {
                return;
            }

            this.Session.SetNextPointerEvent(dismissalEvent);
            this.End();
        }

        private Point GetWindowAnnotOrigin()
        {
            // The window origin is taken at the rect's X and Y plus Height in document space, then
            // mapped to window coordinates.
            var annotDocOrigin = new Point(mSelectedComment.Rect.X, mSelectedComment.Rect.Y + mSelectedComment.Rect.Height);
            return DocumentToWindow(annotDocOrigin);
        }

        private void Select()
        {
            const bool kIsResizable = false;

            var annotAppearance = this.GetAnnotAppearance();
            var windowOrigin = this.GetWindowAnnotOrigin();

            // kIsResizable is a constant false, so the fixed selection view is the one always
            // created; Dismiss is handed over as its dismissal callback.
            mSelectionView = kIsResizable ? ResizableSelectionView.Create(annotAppearance, windowOrigin.X, windowOrigin.Y, Dismiss)
                                          : FixedSelectionView.Create(annotAppearance, windowOrigin.X, windowOrigin.Y, Dismiss);
            // The note itself is hidden while the selection view shows its ghost image at the same
            // origin.
            mSelectedComment.Visible = false;

            this.mSelectionView.Screen.PointerPressed += SelectionViewPressed;
            this.mSelectionView.Screen.PointerMoved += SelectionViewMoved;
            this.mSelectionView.Screen.PointerReleased += SelectionViewReleased;
            this.mSelectionView.View.Tapped             += SelectionViewTapped;
            this.mSelectionView.View.RightTapped        += SelectionViewRightTapped;
            this.mSelectionView.View.Holding            += SelectionViewHolding;
        }

        /// <summary>
        /// A tap opens the popup note and then ends the handler; the popup's completion still works
        /// because ShowPopupNote captured the comment beforehand.
        /// </summary>
        private void SelectionViewTapped(object sender, TappedRoutedEventArgs args)
        {
            this.ShowPopupNote();
            this.Dismiss(null);
            args.Handled = true;
        }

        /// <summary>
        /// Right taps are acted on only for the mouse; touch reaches the context menu through
        /// Holding or the touch handler's long release.
        /// </summary>
        private void SelectionViewRightTapped(object sender, RightTappedRoutedEventArgs args)
        {
            if (!args.PointerDeviceType.Equals(PointerDeviceType.Mouse))
            {
                return;
            }

            this.ShowContextMenu(args.GetPosition(null));
            args.Handled = true;
        }

        /// <summary>
        /// Mouse holds are ignored, and only a finished hold counts, so Started and Canceled states
        /// never open the menu.
        /// </summary>
        private void SelectionViewHolding(object sender, Windows.UI.Xaml.Input.HoldingRoutedEventArgs args)
        {
            if (args.PointerDeviceType.Equals(PointerDeviceType.Mouse))
            {
                return;
            }

            if (args.HoldingState != Windows.UI.Input.HoldingState.Completed)
            {
                return;
            }

            this.ShowContextMenu(args.GetPosition(null));
            args.Handled = true;
        }


        /// <summary>
        /// Builds the ghost sticky-note image shown in the selection view in place of the hidden
        /// note.
        /// </summary>
        private FrameworkElement GetAnnotAppearance()
        {
            var noteImageUri = new Uri("ms-appx:///Assets/mp_stickynoteghost_md_n_lt.png");
            var noteImage = new Windows.UI.Xaml.Controls.Image();
            noteImage.Source = new BitmapImage(noteImageUri);
            return noteImage;
        }

        #region Pointer Event Handling
        /// <summary>
        /// Forwards the press to whichever sub-handler is current, which may have changed since
        /// DoStart.
        /// </summary>
        private void SelectionViewPressed(object sender, PointerRoutedEventArgs args)
        {
            // InvalidOperationException thrown when the user grabs hold of a page's context menu.
            this.mExceptionHandler.Execute(new SyncAction(() =>
            {
                this.mPointerEventHandler.Pressed(args.GetCurrentPoint(null).Position);
            }));
        }

        private void SelectionViewMoved(object sender, PointerRoutedEventArgs args)
        {
            // Marked handled before forwarding so the move does not also reach elements below the
            // overlay.
            args.Handled = true;

            var windowHitPoint = args.GetCurrentPoint(null).Position;
            
            this.mExceptionHandler.Execute(new SyncAction(() =>
            {
                this.mPointerEventHandler.Moved(args.GetCurrentPoint(null).Position);
            }));
        }

        private void SelectionViewReleased(object sender, PointerRoutedEventArgs args)
        {
            // false is passed alongside the call as its default result; false from the sub-handler
            // means the gesture is done and the handler is dismissed.
            bool releasedOnScreen = this.mExceptionHandler.Execute(new SyncFunc<bool>(() =>
            {
                return this.mPointerEventHandler.Released(args.GetCurrentPoint(null).Position);
            }), false);
            
            if (!releasedOnScreen)
            {
                this.Dismiss(null);
            }
        }

        private void ShowPopupNote()
        {
            if (this.mSelectedComment == null)
            {
                return;
            }
            
            // The comment is copied to a local because the handler is often dismissed right after
            // this call, and DoEnd sets mSelectedComment to null before the popup completes.
            var commentRef = mSelectedComment;
            this.mSelectedComment.ShowPopupNote().Completed += (asyncOp1, asyncStatus) =>
                {
                    PopupNoteHandler(asyncOp1, commentRef);
                };
        }
        /// <summary>
        /// Popup note action handler
        /// </summary>
        /// <param name="asyncOp">Completed popup note operation</param>
        /// <param name="comment">Note annotation the popup was shown for</param>
        private static void PopupNoteHandler(Windows.Foundation.IAsyncOperation<PopupResponse> asyncOp, Comment comment)
        {
            // Reached only through ShowPopupNote, which passes a non-null comment; SAVE copies the
            // entered text into the comment, DELETE deletes it, and any other action leaves it
            // unchanged.
            if (comment == null)
            {
                throw new InvalidOperationException();
            }

            var popupResponse = asyncOp.GetResults();

            switch (popupResponse.Action)
            {
                case UserChoice.SAVE:
                    // Fill annotation data from input dialog
                    comment.Content = popupResponse.Content;
                    break;

                case UserChoice.DELETE:
                    DeletePopupNote(comment);
                    break;
            }
        }

        #region Edit - Context Menu Handling
        /// <summary>
        /// Returns quietly if there is no selected comment or the comment returns no menu
        /// operation; otherwise ContextMenuHandler runs when the user picks an item.
        /// </summary>
        private void ShowContextMenu(Point windowHitPoint)
        {
            if (this.mSelectedComment == null)
            {
                return;
            }

            var contextMenuAsync = this.mSelectedComment.ShowContextMenu(windowHitPoint);
            if (contextMenuAsync == null)
            {
                return;
            }

            contextMenuAsync.Completed += this.ContextMenuHandler;
        }

        /// <summary>
        /// Deletes the selected note and clears the field so nothing else acts on the deleted
        /// comment.
        /// </summary>
        private void DeletePopupNote()
        {
            if (this.mSelectedComment != null)
            {
                DeletePopupNote(this.mSelectedComment);
                this.mSelectedComment = null;
            }
        }

        private static void DeletePopupNote(Comment comment)
        {
            if (comment == null)
            {
                throw new InvalidOperationException();
            }

            comment.Delete();
        }
        
        /// <summary>
        /// Session is null once the handler has ended, so a menu that completes later is ignored;
        /// every other path ends with Dismiss.
        /// </summary>
        private void ContextMenuHandler(IAsyncOperation<CommentEditProperties> asyncInfo, AsyncStatus asyncStatus)
        {
            if (this.Session == null)
            {
                return;
            }

            var result = asyncInfo.GetResults();
            switch (result)
            {
                case CommentEditProperties.Cancel:
                    // do nothing
                    this.Dismiss(null);
                    break;
                case CommentEditProperties.Open:
                    this.ShowPopupNote();
                    this.Dismiss(null);
                    break;
                // Delete and DeleteAll both delete only the selected note here.
                case CommentEditProperties.Delete:
                case CommentEditProperties.DeleteAll:
                    this.DeletePopupNote();
                    this.Dismiss(null);
                    break;

                case CommentEditProperties.None:
                case CommentEditProperties.Help:
                case CommentEditProperties.Send:
                case CommentEditProperties.EditText:
                case CommentEditProperties.Undo:
                    // things annotation already did upon selection from context menu
                    this.Dismiss(null);
                    break;

                case CommentEditProperties.Paste:
                case CommentEditProperties.ClearAll:
                default:
                    // do nothing
                    this.Dismiss(null);
                    break;
            }
        }
        #endregion
        #endregion

        #region Base Event Handling Structures
        /// <summary>
        /// Base for per-device sub-handlers: it records the press point and time, and forwards
        /// moves to FilterMoved only after the pointer has left the move threshold.
        /// </summary>
        private class TextSubHandler
        {
            protected readonly TextAnnotHandler mParent;
            protected Point mWindowStartMousePoint;
            protected long mStartTime;
            /// <summary>
            /// Set once and never cleared, so after the first move past the threshold every later
            /// move goes straight to FilterMoved.
            /// </summary>
            private bool mHasMoved;

            protected TextSubHandler(TextAnnotHandler textAnnotHandler)
            {
                this.mParent = textAnnotHandler;
            }

            public virtual void Pressed(Point windowHitPoint)
            {
                this.mWindowStartMousePoint = windowHitPoint;
                this.mStartTime = DateTime.Now.Ticks;
            }
            public virtual void Moved(Point windowHitPoint)
            {
                if (!mHasMoved)
                {
                    var dX = (windowHitPoint.X - mWindowStartMousePoint.X);
                    var dY = (windowHitPoint.Y - mWindowStartMousePoint.Y);
                    // Example: press at (100,100), move to (105,106) gives sqrt(25+36) ≈ 7.81 < 8
                    // and is ignored; (106,106) gives ≈ 8.49 and starts movement.
                    var distance = Math.Sqrt(dX * dX + dY * dY);
                    if (distance < kMoveThreshold)
                    {
                        return;
                    }
                    this.mHasMoved = true;
                }

                this.FilterMoved(windowHitPoint);
            }
            public virtual void FilterMoved(Point windowHitPoint)
            {
            }
            /// <summary>
            /// Default false dismisses the handler on release.
            /// </summary>
            public virtual bool Released(Point windowHitPoint)
            {
                return false;
            }

            /// <summary>
            /// Ticks elapsed since Pressed; compared with kHoldThresholdTicks by the touch handler.
            /// </summary>
            protected long ElapsedTimeTicks
            {
                get
                {
                    return (DateTime.Now.Ticks - this.mStartTime);
                }
            }
        }

        private abstract class DraggablePointerEventHandler : TextSubHandler
        {
            public DraggablePointerEventHandler(TextAnnotHandler textAnnotHandler) : base(textAnnotHandler)
            {
            }

            /// <summary>
            /// When annotation modification is permitted, replaces the parent's sub-handler with a
            /// drag handler, replaying the original press point so the note moves by the full
            /// distance from the press rather than from where the threshold was crossed.
            /// </summary>
            public override void FilterMoved(Point windowHitPoint)
            {
                if (!this.EditingAllowed)
                {
                    return;
                }

                var handler = new PointerDragHandler(this.mParent);
                handler.Pressed(this.mWindowStartMousePoint);
                handler.Moved(windowHitPoint);
                mParent.mPointerEventHandler = handler;
            }
            /// <summary>
            /// False if there is no document view manager or document, or the document denies
            /// modifying annotations.
            /// </summary>
            private bool EditingAllowed
            {
                get
                {
                    return this.mParent.DocViewManager != null &&
                        this.mParent.DocViewManager.Document != null &&
                        this.mParent.DocViewManager.Document.IsOperationPermitted(
                        PermReqObj.mdPermObjAnnots,
                        PermReqOpr.mdPermOprModify,
                        true);
                }
            }
        }

        private sealed class TouchHandler : DraggablePointerEventHandler
        {
            public TouchHandler(TextAnnotHandler textAnnotHandler)
                : base(textAnnotHandler)
            {
            }

            /// <summary>
            /// Example: release after 2,000,000 ticks (0.2 s) shows the popup note and returns
            /// false, so the handler is dismissed; after 0.3 s or more it shows the context menu
            /// and returns true, leaving dismissal to the menu handler.
            /// </summary>
            public override bool Released(Point windowHitPoint)
            {
                if (this.ElapsedTimeTicks < kHoldThresholdTicks)
                {
                    mParent.ShowPopupNote();
                    return false;
                }

                mParent.ShowContextMenu(windowHitPoint);
                return true;
            }
        }

        private sealed class LeftMouseHandler : DraggablePointerEventHandler
        {
            public LeftMouseHandler(TextAnnotHandler textAnnotHandler)
                : base(textAnnotHandler)
            {
            }

            /// <summary>
            /// A left click without a drag always opens the popup note and then dismisses.
            /// </summary>
            public override bool Released(Point windowHitPoint)
            {
                mParent.ShowPopupNote();
                return false;
            }
        }

        private sealed class RightMouseHandler : TextSubHandler
        {
            public RightMouseHandler(TextAnnotHandler textAnnotHandler)
                : base(textAnnotHandler)
            {

            }

            /// <summary>
            /// The menu opens at the press point, not at the release point.
            /// </summary>
            public override bool Released(Point windowHitPoint)
            {
                mParent.ShowContextMenu(mWindowStartMousePoint);
                return true;
            }
        }
        #endregion

        #region Drag Event Handling
        /// <summary>
        /// Moves the selection view with the pointer and, on release, moves the note in the
        /// document if it lands inside the same page's crop box.
        /// </summary>
        private sealed class PointerDragHandler : TextSubHandler
        {
            private Point mWindowStartPointerPoint;
            private Point mWindowStartAnnotOrigin;
            private bool mIsDragging;

            public PointerDragHandler(TextAnnotHandler textAnnotHandler)
                : base(textAnnotHandler)
            {
            }

            public override void Pressed(Point windowHitPoint)
            {
                this.mIsDragging = true;
                // The annotation's window origin is fixed at the press so each move offsets from
                // it instead of adding up per-event deltas.
                this.mWindowStartAnnotOrigin = this.mParent.GetWindowAnnotOrigin();
                this.mWindowStartPointerPoint = windowHitPoint;
            }

            /// <summary>
            /// Example: origin (200,300) and press (210,310); a move to (250,340) gives dX=40,
            /// dY=30 and puts the view at (240,330).
            /// </summary>
            public override void Moved(Point windowHitPoint)
            {
                if (this.mIsDragging)
                {
                    var dX = (windowHitPoint.X - this.mWindowStartPointerPoint.X);
                    var dY = (windowHitPoint.Y - this.mWindowStartPointerPoint.Y);
                    double windowAnnotX = this.mWindowStartAnnotOrigin.X + dX;
                    double windowAnnotY = this.mWindowStartAnnotOrigin.Y + dY;

                    this.mParent.mSelectionView.MoveTo(windowAnnotX, windowAnnotY);
                }
            }

            public override bool Released(Point windowHitPoint)
            {
                if (this.mIsDragging)
                {
                    this.mIsDragging = false;
                    // Releasing outside any page view, or on a different page view, leaves the
                    // note where it was and returns false, which dismisses the handler.
                    var eventPageView = JalvoZa.PageView.GetAt(windowHitPoint);
                    if (eventPageView == null)
                    {
                        return false;
                    }

                    // Calculate document position using pixel window rect (of the selected annot) as origin point for mouse click
                    Rect currentWindowRect = mParent.DocumentToWindow(this.mParent.mSelectedComment.Rect);
                    // Recomputes the dragged window origin as in Moved, then maps it and the
                    // opposite corner of the current window rect back to document space.
                    var dX = (windowHitPoint.X - this.mWindowStartPointerPoint.X);
                    var dY = (windowHitPoint.Y - this.mWindowStartPointerPoint.Y);
                    double windowAnnotX = this.mWindowStartAnnotOrigin.X + dX;
                    double windowAnnotY = this.mWindowStartAnnotOrigin.Y + dY;
                    Point docRectInitOrigin = mParent.WindowToDocument(new Point(windowAnnotX, windowAnnotY));
                    Point docRectInitBottomRight = mParent.WindowToDocument(new Point(windowAnnotX + currentWindowRect.Width, windowAnnotY + currentWindowRect.Height));

                    // Taking the smaller of each coordinate gives the rect's lowest x and y in
                    // document space, whichever way the mapping flips the axes.
                    double docX = Math.Min(docRectInitOrigin.X, docRectInitBottomRight.X);
                    double docY = Math.Min(docRectInitOrigin.Y, docRectInitBottomRight.Y);
                    var moveLocation = new Point(docX, docY);

                    if (eventPageView == this.mParent.PageView)
                    {
                        // Confirm that annotation will remain in page view after move.
                        var page = eventPageView.Page;
                        var cropBox = page.Document.GetCropBox(page.PageNum);
                        // Both the new origin and the point 18 units further in x and y must lie
                        // in the crop box, otherwise the move is rejected.
                        var moveRect = new Point(moveLocation.X + 18, moveLocation.Y + 18);
                        if (cropBox.Contains(moveLocation) && cropBox.Contains(moveRect))
                        {
                            this.mParent.mSelectedComment.MoveTo(moveLocation);
                            // True keeps the handler alive after a successful move instead of
                            // dismissing it.
                            return true;
                        }
                        return false;
                    }

                    return false;
                }

                return false;
            }
        }

        #endregion
    }
}
