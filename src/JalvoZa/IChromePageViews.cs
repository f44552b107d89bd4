/*
 * Pointer and gesture plumbing for a page view. When a pointer sequence begins, a listener returns
 * a handler, which is then started with a session. Through that session the handler can capture or
 * release input, queue the next pointer event, and set how the page view treats gestures. A
 * strategy receives tap, double-tap, right-tap and hold events.
 */
using Windows.UI.Xaml.Input;

namespace JalvoZa
{
    internal interface PageViewGestureStrategy
    {
        void PageViewTapped(PageView pageView, TappedRoutedEventArgs e);
        void PageViewDoubleTapped(PageView pageView, DoubleTappedRoutedEventArgs e);
        void PageViewRightTapped(PageView pageView, RightTappedRoutedEventArgs e);
        void PageViewHolding(PageView pageView, HoldingRoutedEventArgs e);
    }

    public enum PageViewGestureStrategyType
    {
        kDefault = 1,
        kNone = 2,
        kIntercept = 3
    }

    internal interface PointerEventHandler
    {
        void Start(PointerEventSession session);

        void End();
    }

    internal interface PointerEventSession
    {
        PageView PageView { get; }
        void Capture(PointerEventHandler capturingHandler);
        void Done(PointerEventHandler capturingHandler);
        void SetNextPointerEvent(PointerRoutedEventArgs pointerPressedEvent);
        void SetPageViewGestureHandling(PageViewGestureStrategyType value);
    }

    internal interface PageViewPointerEventListener
    {
        PointerEventHandler StartSequence(PageView pageView, PointerRoutedEventArgs pointerEvent);
    }
}
