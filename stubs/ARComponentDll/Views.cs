// Plain stand-in for the native PDF engine component ARComponentDll (a renderer, not rebuilt).
// The small value types of the view (where to go, what is visible, a point on a page), the
// panel the engine draws a page into, and the page bounds it attaches to elements it places.
// Nothing is drawn: the panel stays empty.
using System.Runtime.CompilerServices;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;

namespace ARComponentDll
{
    /// <summary>A place in the document: a page, a rectangle on it and a zoom level.</summary>
    public sealed class ViewDestination
    {
        public ViewDestination(DestinationSubtype subtype, int pageNum, Rect rect, double zoomLevel)
        {
            PageNum = pageNum;
            Rect = rect;
            ZoomLevel = zoomLevel;
        }

        public ViewDestination(DestinationSubtype subtype, int pageNum, DestinationType type,
            DestinationXYType xyType, Rect rect, double zoomLevel)
            : this(subtype, pageNum, rect, zoomLevel)
        {
        }

        public int PageNum { get; }

        public Rect Rect { get; }
        public double ZoomLevel { get; }
    }

    /// <summary>The view a document opens in.</summary>
    public sealed class ViewState
    {
        public ViewState(int pageNum, Point offset, float pageSpacing, double zoomLevel, PDFViewMode viewMode)
        {
            PageNum = pageNum;
        }

        /// <summary>The page the view starts on; the rest of the view is the engine's drawing.</summary>
        public int PageNum { get; }
    }

    /// <summary>The visible part of one page, in page space scaled by Zoom.</summary>
    public sealed class PageViewAperture
    {
        public int PageNum { get; set; }
        public Rect Aperture { get; set; }
        public double Zoom { get; set; }
    }

    /// <summary>A point on a page, in document coordinates.</summary>
    public sealed class DocumentCoord
    {
        internal DocumentCoord(int pageNum, Point docPoint)
        {
            PageNum = pageNum;
            DocPoint = docPoint;
        }

        public int PageNum { get; }
        public Point DocPoint { get; }
    }

    /// <summary>
    /// The panel the engine draws one page into. The stand-in renders nothing, so the panel has
    /// no children and draws nothing.
    /// </summary>
    [Bindable]
    public sealed class PDFPanel : Panel
    {
        public PDFPanel()
        {
        }

        public Page Page { get; set; }
    }

    /// <summary>
    /// Values attached to the elements placed on a page (text selection handles, highlights).
    /// PageBounds is the element's rectangle in document coordinates. DeviceOffset is a rectangle
    /// in device pixels that the engine gives its own elements; the stand-in places none, so it
    /// is never set.
    /// </summary>
    public static class PlatformViewAttachedProperties
    {
        private sealed class Bounds
        {
            public Rect Value;
        }

        private static readonly ConditionalWeakTable<UIElement, Bounds> sPageBounds = new ConditionalWeakTable<UIElement, Bounds>();

        public static void SetPageBounds(UIElement element, Rect pageBounds)
        {
            sPageBounds.GetValue(element, _ => new Bounds()).Value = pageBounds;
        }

        /// <summary>Null when no bounds were set on the element.</summary>
        public static Rect? GetPageBounds(UIElement element)
        {
            Bounds bounds;
            return sPageBounds.TryGetValue(element, out bounds) ? bounds.Value : (Rect?)null;
        }

        /// <summary>Null: the stand-in places no elements of its own, so none has a device offset.</summary>
        public static Rect? GetDeviceOffset(UIElement element)
        {
            return null;
        }
    }
}
