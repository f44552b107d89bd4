// Plain stand-in for the native PDF engine component ARComponentDll (a renderer, not rebuilt).
// The interfaces the app implements, so that the engine can call back into it.
using Windows.Foundation;
using Windows.UI.Xaml;

namespace ARComponentDll
{
    /// <summary>A store of settings, keyed by name, that the app hands to the engine.</summary>
    public interface AppSettings
    {
        object GetValue(string key);
        bool HasValue(string key);
        void SetValue(string key, object value);
    }

    /// <summary>
    /// A view of a document: the engine reports view changes to it, asks it about gestures, and
    /// places its own elements (text selection handles, highlights) on the view's pages.
    /// </summary>
    public interface DocViewClient
    {
        void AppPause();
        void AppResume();

        bool ExecuteDoubleTapInUIThread();
        bool ExecuteDragInUIThread();
        bool ExecuteLongPressInUIThread();
        bool ExecuteTapInUIThread();

        GesturePriority GetGesturePriority();

        GestureResponse HandleDoubleTapGesture(bool handledPreviously, uint gestureID, int pageNum, Point point);
        GestureResponse HandleDragGesture(bool handledPreviously, uint gestureID, GesturePhase phase, int pageNum, Point point);
        GestureResponse HandleLongPressGesture(bool handledPreviously, uint gestureID, GesturePhase phase, int pageNum, Point point);
        GestureResponse HandleTapGesture(bool handledPreviously, uint gestureID, int pageNum, Point point);

        bool IgnoreGesturesDuringOnScreenRendering();

        void PageNumChanged(int newPageNum, bool animate);
        void ScreenSizeChanged(Size newScreenSize);
        void ViewModeChanged(PDFViewMode newViewMode);

        bool WantsDoubleTapGesture(uint gestureID, int pageNum, Point point);
        bool WantsDragGesture(uint gestureID, int pageNum, Point point);
        bool WantsLongPressGesture(uint gestureID, int pageNum, Point point);
        bool WantsTapGesture(bool wantedPreviously, uint gestureID, int pageNum, Point point);

        void WillBeDestroyed();

        void ZoomAndScrollChanged(double newZoomLevel, Size newGalleyDims, Point newOffset, bool animate);

        void AttachPlatformView(FrameworkElement platformView, int pageNum);
        void UpdatePlatformViewBounds(FrameworkElement platformView);
        void DetachPlatformView(FrameworkElement platformView);
    }

    /// <summary>Receives the end of a text search started with TextFinder.FindText.</summary>
    public interface ITextFinder
    {
        void OnSearchComplete(FindStatus status);
    }

    /// <summary>The app's side of text selection: the two handles at the ends of a selection.</summary>
    public interface PARTextSelector
    {
        void CreateHandlePlatformView(int pageNum);
        void ReleaseHandlePlatformView();
        void SetGrabberPosition(Rect rect, bool isStartGrabber);
        void SetGrabberVisibility(bool visible);
        void SetViewZoomFactor(double viewZoomFactor);
    }

    /// <summary>Where the engine sends its usage data.</summary>
    public interface IAnalytics
    {
        void LogAnalyticsInfo(bool[] flagArray, string[] stringData);
        void TrackAnalyticsString(string analyticsString);
    }
}
