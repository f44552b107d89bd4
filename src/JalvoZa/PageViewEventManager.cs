using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml.Input;
using Windows.Foundation;

using ARComponentDll;
using JalvoZa.Comments;

namespace JalvoZa
{
    /// <summary>
    /// Event Architecture 
    /// </summary>
    internal sealed class PageViewEventManager
    {
        public PageViewEventManager(DocViewManager docViewManager)
        {
            // Strategies and listeners are all built here and live as long as this manager.
            mDocViewManager = docViewManager;

            // Strategies
            mDefaultGestureStrategy = new DefaultPageViewGestureStrategy();
            mNullGestureStrategy = new NullPageViewGestureStrategy();
            mInterceptGestureHandler = new InterceptPageViewGestureStrategy();

            // Pre-instantiate some Strategy Handlers. For example, when user Taps a PageView and we
            // want to invoke a ViewControl UX action.
            this.SetPageViewGestureHandling(PageViewGestureStrategyType.kDefault);
            // The default strategy takes its handlers in order, and the first one that returns
            // true consumes the gesture.
            mDefaultGestureStrategy.AddHandler(new DefaultPageViewGestureHandler(mDocViewManager));

            // Listeners
            mListeners = new List<PageViewPointerEventListener>();
            // Order matters: listeners are asked in list order, and a listener that captures the
            // session stops the ones after it.
            mListeners.Add(new TextAnnotListener(mDocViewManager));
            mListeners.Add(new DragTextSelectionListener(mDocViewManager));
        }

        /// <summary>
        /// A loaded page view passes its gestures and pointer presses to this manager.
        /// </summary>
        public void PageViewLoaded(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            PageView pageView = (PageView)sender;
            pageView.Tapped += Tapped;
            pageView.DoubleTapped += DoubleTapped;
            pageView.RightTapped += RightTapped;
            pageView.Holding += Holding;
            pageView.PointerPressed += PageViewPointerPressed;
        }

        public void PageViewUnloaded(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            PageView pageView = (PageView)sender;
            pageView.Tapped -= Tapped;
            pageView.DoubleTapped -= DoubleTapped;
            pageView.RightTapped -= RightTapped;
            pageView.Holding -= Holding;
            pageView.PointerPressed -= PageViewPointerPressed;
        }

        public void Shutdown()
        {
            if (mPointerEventSession != null)
            {
                // ForceQuit the PointerEventSession if it's still active.
                mPointerEventSession.ForceQuit();
                mPointerEventSession = null;
            }
        }

        // This has a very short lifetime before its handled, either replaced
        // or the Default PageViewGestureStrategy is replaced.
        public void SetPageViewGestureHandling(PageViewGestureStrategyType value)
        {
            // The strategy stays selected until the next pointer press resets it to kDefault.
            switch (value)
            {
                case PageViewGestureStrategyType.kDefault:
                    mCurrentGestureStrategy = mDefaultGestureStrategy;
                    break;
                case PageViewGestureStrategyType.kNone:
                    mCurrentGestureStrategy = mNullGestureStrategy;
                    break;
                case PageViewGestureStrategyType.kIntercept:
                    mCurrentGestureStrategy = mInterceptGestureHandler;
                    break;
                default:
                    // Any value outside the three known ones fails at once, so no strategy goes
                    // unset.
                    throw new InvalidOperationException("SetPageViewGestureHandling");
            }
        }

        private void Tapped(object sender, TappedRoutedEventArgs args)
        {
            // Dispatch it to the Current Setup Strategy.
            mExceptionHandler.Execute(() =>
            {
                mCurrentGestureStrategy.PageViewTapped((PageView)sender, args);
            });
        }

        private void DoubleTapped(object sender, DoubleTappedRoutedEventArgs args)
        {
            // Dispatch it to the Current Setup Strategy.
            mExceptionHandler.Execute(() =>
            {
                mCurrentGestureStrategy.PageViewDoubleTapped((PageView)sender, args);
            });
        }

        private void Holding(object sender, HoldingRoutedEventArgs args)
        {
            // Dispatch it to the Current Setup Strategy.
            mExceptionHandler.Execute(() =>
            {
                mCurrentGestureStrategy.PageViewHolding((PageView)sender, args);
            });
        }

        private void RightTapped(object sender, RightTappedRoutedEventArgs args)
        {
            // Dispatch it to the Current Setup Strategy.
            mExceptionHandler.Execute(() =>
            {
                mCurrentGestureStrategy.PageViewRightTapped((PageView)sender, args);
            });
        }

        // @param: pageView the PageView where pointer pressed.
        private void PageViewPointerPressed(object sender, PointerRoutedEventArgs args)
        {
            mExceptionHandler.Execute(() => {
                _PageViewPointerPressed(sender, args);
            });
        }

        // PageViewPointerPressed but not wrapped with an exception handler.
        private void _PageViewPointerPressed(object sender, PointerRoutedEventArgs args)
        {
            // A new press always closes the previous session, so at most one session is ever
            // active.
            if (mPointerEventSession != null)
            {
                // ForceQuit the PointerEventSession if it's still active.
                mPointerEventSession.ForceQuit();
                mPointerEventSession = null;
            }

            PageView pageView = (PageView)sender;

            // This happens for any pageview now that we're not guaranteeing pageview and page share scroll coords.
            if (mDocViewManager.CurrentPageNum != pageView.PageNum)
            {
                // Tells the document view not to scroll when the current page changes because of a
                // press on another page.
                DocumentView containerView = pageView.GetDocumentView();
                if (containerView != null)
                {
                    containerView.SetPageNumberToSkipScroll(pageView.PageNum);
                }
                mDocViewManager.CurrentPageNum = pageView.PageNum;
            }

            // Do this before we give this event to the handlers since some handlers need pageView coords and this
            // ensures the coordinate space will be pageview, not event.
            double newZoom = pageView.Width / pageView.Page.Size.Width;
            // Zoom is the page view's width over the page width, e.g. 600 px over a 300-unit page
            // gives 2.0, with offset (0,0) so handlers read page-view coordinates.
            mDocViewManager.SetZoomLevelAndScrollOffset(newZoom, new Point(0, 0));

            // Revert PageView interactions to the Default.
            this.SetPageViewGestureHandling(PageViewGestureStrategyType.kDefault);

            // Pass Event down current listeners.
            foreach (PageViewPointerEventListener handlerFactory in mListeners)
            {
                PointerEventHandler handler = handlerFactory.StartSequence(pageView, args);

                if (handler != null)
                {
                    // Whenever a handler is returned, 
                    if (mPointerEventSession == null)
                    {
                        // The session is created lazily, so a press that no listener wants leaves
                        // it null.
                        mPointerEventSession = new PointerEventSessionImpl(this, pageView, args);
                    }

                    // we should add it to the current PointerEventSession.
                    bool bIsCaptured = mPointerEventSession.Add(handler);

                    // Once a handler captures the session, listeners after it are not offered the
                    // press.
                    if (bIsCaptured)
                    {
                        // If find the session is taken, then exit sequence.
                        break;
                    }
                }
            }
        }

        // From the specified PointerEventSession, when specified pageView containing the pointer pressed,
        // transfer pointerPresedEvent to this PageView.
        private void SessionDone(PageView pageView, PointerRoutedEventArgs dismissalEvent)
        {
            // Set mPointerEventSession to null before GetCurrentPoint since it may throw an exception. To prevent pageView's
            // Add() mistakenly said mPointerEventSession is not set yet according to out-date PointerEventSession.
            mPointerEventSession = null;

            if (dismissalEvent != null)
            {
                Point currentPoint;
                try
                {
                    // Swallow exceptin from GetCurrentPoint()
                    currentPoint = dismissalEvent.GetCurrentPoint(null).Position;
                }
                catch (Exception)
                {
                    // With no usable position the press is dropped, since no page view can be
                    // picked.
                    return;
                }

                // If there's an existing PageView under the new pointerpressed event, instruct the
                // new PageView to take over responder chain.
                PageView pageViewToDispatch = PageView.GetAt(currentPoint);
                // Presses that land outside any page view are dropped.
                if (pageViewToDispatch != null)
                {
                    PageViewPointerPressed(pageViewToDispatch, dismissalEvent);
                }
            }
        }

        // Invokes the method SessionDone() in the onwer of the PointerEventSessionImpl.
        private sealed class PointerEventSessionImpl : PointerEventSession
        {
            public PointerEventSessionImpl(PageViewEventManager parent, PageView pageView, PointerRoutedEventArgs args)
            {
                this.mParent = parent;
                this.mPageView = pageView;
            }

            public bool Add(PointerEventHandler handler)
            {
                // Adding after capture throws; the manager's loop stops as soon as Add reports
                // capture, so this is not expected to trigger.
                if (mCaptured)
                {
                    throw new InvalidOperationException("PointerEventSessionImpl.Add()");
                }

                mListeningHandlers.Add(handler);
                // Start may capture the session at once, which the return value below reports.
                handler.Start(this);

                return mCaptured;
            }

            /// <summary>
            /// The capturing handler keeps the sequence to itself: every other handler listening to
            /// it is ended.
            /// </summary>
            public void Capture(PointerEventHandler capturingHandler)
            {
                mCaptured = true;
                foreach (var listeningHandler in mListeningHandlers.ToArray())
                {
                    if (listeningHandler != capturingHandler)
                    {
                        listeningHandler.End();
                    }
                }
            }

            /// <summary>
            /// A handler is finished with the sequence. When the last one is, the session ends and
            /// the owner passes on the press that ended it, if a handler left one.
            /// </summary>
            public void Done(PointerEventHandler capturingHandler)
            {
                if (mListeningHandlers.Remove(capturingHandler) && mListeningHandlers.Count == 0)
                {
                    mParent.SessionDone(mPageView, mNextPointerPressedEvent);
                }
            }

            public void ForceQuit()
            {
                // Copy a list from original listening handlers.
                var handlers = mListeningHandlers.ToArray();

                // It's quite possible that during handler.End, some subsequent call causes
                // a removal of one or more items from this.mListeningHandlers, which means
                // we need to iterate over a copy.
                foreach (var listeningHandler in handlers)
                {
                    listeningHandler.End();
                }
            }

            public PageView PageView
            {
                get { return mPageView; }
            }

            /**
            * Set the specified pointerPressedEvent when the pageview been sessioned is done.
            */
            public void SetNextPointerEvent(PointerRoutedEventArgs pointerPressedEvent)
            {
                this.mNextPointerPressedEvent = pointerPressedEvent;
            }

            public void SetPageViewGestureHandling(PageViewGestureStrategyType value)
            {
                // Lets a handler change the manager's strategy, as DragTextHandler does when it
                // switches to kIntercept.
                mParent.SetPageViewGestureHandling(value);
            }

            private PageViewEventManager mParent;
            private PageView mPageView;
            private bool mCaptured = false;
            private PointerRoutedEventArgs mNextPointerPressedEvent;

            private List<PointerEventHandler> mListeningHandlers = new List<PointerEventHandler>();
        }

        /// <summary>
        /// Exceptions inside handlers are swallowed, so a failing gesture leaves the event
        /// unhandled rather than crashing.
        /// </summary>
        private readonly Adobe.Utils.Wrappers.WrappedCall mExceptionHandler = Adobe.Utils.Wrappers.WrappedCall.CreateSilentHandler();

        // DocViewManager.
        private DocViewManager mDocViewManager;

        // The listeners which this object listens to,
        // TextAnnotListener and DragTextSelectionListener.
        private List<PageViewPointerEventListener> mListeners;

        // PageViewGestureStrategies
        private PageViewGestureStrategy mCurrentGestureStrategy;
        private DefaultPageViewGestureStrategy mDefaultGestureStrategy;
        private PageViewGestureStrategy mNullGestureStrategy;
        private PageViewGestureStrategy mInterceptGestureHandler;

        // Stores the PointerEventSession being processing.
        // Note that at one time, there can be at most ONE PointerEventSession,
        // otherwise mPointerEventSession will be null.
        private PointerEventSessionImpl mPointerEventSession;
    }

    ///////////////////////////////////////////////////////////////////////////

    internal abstract class PageViewGestureHandler
    {
        /// <summary>
        /// Every override returns true only when it consumed the gesture; the default is to
        /// decline.
        /// </summary>
        protected PageViewGestureHandler(DocViewManager docViewManager)
        {
            mDocViewManager = docViewManager;
        }

        public virtual bool HandleTapGesture(PageView pageView, TappedRoutedEventArgs e)
        {
            return false;
        }

        public virtual bool HandleDoubleTapGesture(PageView pageView, DoubleTappedRoutedEventArgs e)
        {
            return false;
        }

        public virtual bool HandleRightTapGesture(PageView pageView, RightTappedRoutedEventArgs e)
        {
            return false;
        }

        public virtual bool HandleHoldingGesture(PageView pageView, HoldingRoutedEventArgs e)
        {
            return false;
        }

        protected DocViewManager mDocViewManager;
    }

    internal sealed class DefaultPageViewGestureHandler : PageViewGestureHandler
    {
        public DefaultPageViewGestureHandler(DocViewManager docViewManager)
            : base(docViewManager) { }

        public override bool HandleTapGesture(PageView pageView, TappedRoutedEventArgs e)
        {
            uint nativeGestureID;

            // Mouse taps carry the kLeftClick modifier; touch and pen taps carry none.
            if (e.PointerDeviceType.Equals(Windows.Devices.Input.PointerDeviceType.Mouse))
            {
                nativeGestureID = UniqueGestureID.Get(UniqueGestureID.UniqueIDModifier.kLeftClick);
            }
            else
            {
                nativeGestureID = UniqueGestureID.Get(UniqueGestureID.UniqueIDModifier.kNoModifier);
            }

            Windows.Foundation.Point p = e.GetPosition(pageView);

            // A tap the view does not want stays unhandled and can reach other elements.
            if (!mDocViewManager.WantsTapGesture(nativeGestureID, p))
            {
                return false;
            }

            mDocViewManager.HandleTapGesture(nativeGestureID, p);

            return true; // All events will be handled
        }

        public override bool HandleDoubleTapGesture(PageView pageView, DoubleTappedRoutedEventArgs e)
        {
            uint nativeGestureID = UniqueGestureID.Get(UniqueGestureID.UniqueIDModifier.kDoubleClick);
            Windows.Foundation.Point point = e.GetPosition(pageView);

            // Only mouse double clicks go through, sent as a one-shot long press with begin and
            // end at the same point.
            if (e.PointerDeviceType == Windows.Devices.Input.PointerDeviceType.Mouse &&
                mDocViewManager.HandleLongPressGesture(nativeGestureID, point,
                    ARComponentDll.GesturePhase.kGesturePhase_BeginTracking))
            {

                // The end phase is sent only after the native side accepted the begin.
                mDocViewManager.HandleLongPressGesture(nativeGestureID, point,
                    ARComponentDll.GesturePhase.kGesturePhase_EndTracking);

                return true;
            }

            return false;
        }

        public override bool HandleRightTapGesture(PageView pageView, RightTappedRoutedEventArgs e)
        {
            Windows.Foundation.Point point = e.GetPosition(pageView);

            if (e.PointerDeviceType == Windows.Devices.Input.PointerDeviceType.Mouse)
            {
                uint nativeGestureID = UniqueGestureID.Get(UniqueGestureID.UniqueIDModifier.kRightClick);

                // Right clicks map to a native long press; right taps from touch or pen are
                // declined.
                if (mDocViewManager.HandleLongPressGesture(nativeGestureID, point,
                    ARComponentDll.GesturePhase.kGesturePhase_BeginTracking))
                {

                    mDocViewManager.HandleLongPressGesture(nativeGestureID, point,
                        ARComponentDll.GesturePhase.kGesturePhase_EndTracking);

                    return true;
                }
            }
            return false;
        }

        public override bool HandleHoldingGesture(PageView pageView, HoldingRoutedEventArgs e)
        {
            ARComponentDll.GesturePhase gesturePhase;
            switch (e.HoldingState)
            {
                case Windows.UI.Input.HoldingState.Started:
                    {
                        gesturePhase = ARComponentDll.GesturePhase.kGesturePhase_BeginTracking;
                        // The ID is kept so that the Completed or Canceled events of the same hold
                        // reuse the begin's ID.
                        mHoldingID = UniqueGestureID.Get(UniqueGestureID.UniqueIDModifier.kNoModifier);
                    }
                    break;
                case Windows.UI.Input.HoldingState.Completed:
                    {
                        gesturePhase = ARComponentDll.GesturePhase.kGesturePhase_EndTracking;
                    }
                    break;
                case Windows.UI.Input.HoldingState.Canceled:
                    {
                        gesturePhase = ARComponentDll.GesturePhase.kGesturePhase_Cancel;
                    }
                    break;
                default:
                    {
                        // Hold states other than Started, Completed and Canceled are declined
                        // without calling the native side.
                        return false;
                    }
            }

            Windows.Foundation.Point point = e.GetPosition(pageView);
            // Completed or Canceled with no Started before it sends the ID left from the last
            // hold, or 0 if there was none.
            if (mDocViewManager.HandleLongPressGesture(mHoldingID, point, gesturePhase))
            {
                return true;
            }

            return false;
        }

        private uint mHoldingID;
    }

    internal sealed class DefaultPageViewGestureStrategy : PageViewGestureStrategy
    {
        public void AddHandler(PageViewGestureHandler handler)
        {
            mPageViewGestureHandlers.Add(handler);
        }

        public void PageViewTapped(PageView pageView, TappedRoutedEventArgs e)
        {
            // An event already handled upstream goes to no handler.
            if (e.Handled)
                return;

            foreach (var gestureHandler in mPageViewGestureHandlers)
            {
                if (gestureHandler.HandleTapGesture(pageView, e))
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        public void PageViewDoubleTapped(PageView pageView, DoubleTappedRoutedEventArgs e)
        {
            if (e.Handled)
                return;

            foreach (var gestureHandler in mPageViewGestureHandlers)
            {
                if (gestureHandler.HandleDoubleTapGesture(pageView, e))
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        public void PageViewRightTapped(PageView pageView, RightTappedRoutedEventArgs e)
        {
            if (e.Handled)
                return;

            foreach (var gestureHandler in mPageViewGestureHandlers)
            {
                if (gestureHandler.HandleRightTapGesture(pageView, e))
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        public void PageViewHolding(PageView pageView, HoldingRoutedEventArgs e)
        {
            if (e.Handled)
                return;

            foreach (var gestureHandler in mPageViewGestureHandlers)
            {
                if (gestureHandler.HandleHoldingGesture(pageView, e))
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        private List<PageViewGestureHandler> mPageViewGestureHandlers = new List<PageViewGestureHandler>();
    }

    ///////////////////////////////////////////////////////////////////////////

    internal sealed class NullPageViewGestureStrategy : PageViewGestureStrategy
    {
        /// <summary>
        /// Swallows nothing: gestures pass through unhandled with no page action.
        /// </summary>
        public void PageViewTapped(PageView pageView, TappedRoutedEventArgs e) { }
        public void PageViewDoubleTapped(PageView pageView, DoubleTappedRoutedEventArgs e) { }
        public void PageViewRightTapped(PageView pageView, RightTappedRoutedEventArgs e) { }
        public void PageViewHolding(PageView pageView, HoldingRoutedEventArgs e) { }
    }

    ///////////////////////////////////////////////////////////////////////////

    internal sealed class InterceptPageViewGestureStrategy : PageViewGestureStrategy
    {
        public void PageViewTapped(PageView pageView, TappedRoutedEventArgs e)
        {
			// Marks every gesture handled so that neither page actions nor parent elements react
			// during a captured drag.
			e.Handled = true;
        }

        public void PageViewDoubleTapped(PageView pageView, DoubleTappedRoutedEventArgs e)
        {
            e.Handled = true;
        }

        public void PageViewRightTapped(PageView pageView, RightTappedRoutedEventArgs e)
        {
            e.Handled = true;
        }

        public void PageViewHolding(PageView pageView, HoldingRoutedEventArgs e)
        {
            e.Handled = true;
        }
    }

    ///////////////////////////////////////////////////////////////////////////

    internal abstract class PageViewPointerEventListenerImpl : PageViewPointerEventListener
    {
        public abstract PointerEventHandler StartSequence(PageView pageView, PointerRoutedEventArgs args);

        protected DocViewManager DocViewManager
        {
            get { return mDocViewManager; }
        }

        public PageViewPointerEventListenerImpl (DocViewManager docViewManager)
        {
            this.mDocViewManager = docViewManager;
        }

        private DocViewManager mDocViewManager;
    }
}
