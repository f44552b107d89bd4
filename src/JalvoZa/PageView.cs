/*
 * Displays one PDF page inside a XAML panel and hosts extra framework elements placed by
 * page-space bounds. Setting the Page dependency property replaces the PDFPanel child and sizes
 * the view to the page. On load, the view finds its nearest DocumentView ancestor and creates an
 * event manager, which it shuts down on unload. Each arrange pass rebuilds a view-to-document
 * transform from the crop box and the measured size, then places the other children through the
 * inverse of that transform. DocumentToWindow and WindowToDocument use the same transform, so they
 * need a completed arrange pass with a page set, because PageTransform stays null until then.
 */
using ARComponentDll;
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;

namespace JalvoZa
{
    public sealed class PageView : Windows.UI.Xaml.Controls.Panel
    {
        /// <summary>
        /// Mirrors the Page property value and is assigned only in PageChanged.
        /// </summary>
        private Page mPage;
        /// <summary>
        /// The rendering child, recreated on every page change; ArrangeOverride gives it the full
        /// final rect and skips it when placing platform views.
        /// </summary>
        private ARComponentDll.PDFPanel mPDFPanel;
        private DocViewManager mDocViewManager;

        /// <summary>
        /// Exists only between Loaded and Unloaded, and only when a DocumentView ancestor was
        /// found.
        /// </summary>
        private PageViewEventManager mEventManager;

        /// <summary>
        /// Because _PageChanged is registered as the change callback, any change of the value
        /// rebuilds the rendering child, whether it comes through the setter or through SetValue
        /// directly.
        /// </summary>
        public static readonly DependencyProperty PageProperty =
        DependencyProperty.Register("Page", typeof(Page), typeof(PageView),
        new PropertyMetadata(null, _PageChanged));

        public PageView()
        {

            this.Loaded += this.PageView_Loaded;
            this.Unloaded += this.PageView_Unloaded;
        }

        /// <summary>
        /// Notifies the manager before shutting it down, then clears both references so that a
        /// later Loaded builds fresh ones.
        /// </summary>
        private void PageView_Unloaded(object sender, RoutedEventArgs e)
        {
            if (mEventManager != null)
            {
                mEventManager.PageViewUnloaded(this, null);
                mEventManager.Shutdown();
                mEventManager = null;
            }
            mDocViewManager = null;
        }

        /// <summary>
        /// Loaded can fire again after Unloaded, and each time a new event manager is created; with
        /// no DocumentView ancestor, nothing is set up.
        /// </summary>
        private void PageView_Loaded(object sender, RoutedEventArgs e)
        {
            DocumentView docView = GetDocumentView();
            if (docView != null)
            {
                mDocViewManager = docView.DocViewManager;

                mEventManager = new PageViewEventManager(mDocViewManager);
                mEventManager.PageViewLoaded(this, null);
            }
        }

        public DocumentView GetDocumentView()
        {
            DependencyObject parent = this;
            DocumentView pCtrl = null;

            // The assignments inside the condition do all the work, so the body is empty; the loop
            // ends at the first DocumentView ancestor or returns null at the tree root.
            while (((parent = VisualTreeHelper.GetParent(parent)) != null) && (pCtrl = parent as DocumentView) == null)
            {
            }

            return pCtrl;
        }

        ~PageView()
        {
        }

        public int PageNum
        {
            // Returns -1 when no page is set.
            get { return (mPage != null) ? mPage.PageNum : -1; }
        }

        /// <summary>
        /// Placement happens later in ArrangeOverride, from the element's attached PageBounds.
        /// </summary>
        public bool AttachPlatformView(FrameworkElement platformView)
        {
            Children.Add(platformView);
            return true;
        }

        public bool UpdatePlatformViewBounds(FrameworkElement platformView)
        {
            // Reads no bounds here; invalidating arrange makes ArrangeOverride read the element's
            // attached bounds again. Returns false for an element that is not a child.
            if (Children.Contains(platformView))
            {
                InvalidateArrange();
                return true;
            }
            return false;
        }

        public bool DetachPlatformView(FrameworkElement platformView)
        {
            if (Children.Contains(platformView))
            {
                Children.Remove(platformView);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps view coordinates to document coordinates; it is rebuilt only in
        /// CalculateViewToPageTransform during arrange.
        /// </summary>
        private GeneralTransform mViewToPageTransform = null;
        public GeneralTransform PageTransform
        {
            get { return mViewToPageTransform; }
        }

        public Point DocumentToWindow(Point docPoint)
        {
            // The inverse takes a document point to view space, and TransformToVisual(null) then
            // maps it to window coordinates.
            Point pageSpacePt = PageTransform.Inverse.TransformPoint(docPoint);
            return TransformToVisual(null).TransformPoint(pageSpacePt);
        }

        public Point WindowToDocument(Point windowPoint)
        {
            // Runs the reverse path: window content to this view, then view to document.
            Point pageViewPt = Window.Current.Content.TransformToVisual(this).TransformPoint(windowPoint);
            return PageTransform.TransformPoint(pageViewPt);
        }

        public static PageView GetAt(Point windowPoint)
        {
            // The hit list is ordered from topmost down, so the first PageView found is the
            // topmost one under the point.
            IEnumerable<UIElement> elements = VisualTreeHelper.FindElementsInHostCoordinates(windowPoint, Window.Current.Content, false);
            foreach (var elem in elements)
            {
                if (elem is PageView)
                {
                    return (PageView)elem;
                }
            }

            return null;
        }

        public Page Page
        {
            get { return (Page)GetValue(PageProperty); }
            // Skips SetValue when the same reference is assigned, so PageChanged does not run
            // again.
            set { if (value != this.Page) { SetValue(PageProperty, value); } }
        }

        private static void _PageChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            (source as PageView).PageChanged((Page)e.NewValue);
        }

        private void PageChanged(Page newPage)
        {
            // Only the old rendering child is removed; attached platform views stay in Children
            // across page changes.
            if (mPDFPanel != null)
            {
                Children.Remove(mPDFPanel);
            }
            mPDFPanel = null;

            mPage = newPage;

            if (mPage != null)
            {
                mPDFPanel = new ARComponentDll.PDFPanel();
                mPDFPanel.Page = mPage;
                Children.Add(mPDFPanel);

                // The view takes the page's own size; the document view's zoom scales it, and
                // Width over the page width is the zoom reported to the engine.
                Width = mPage.Size.Width;
                Height = mPage.Size.Height;

            }
        }

        /// <summary>
        /// Example: with 800 by infinity available and a child wanting 600x900, the method returns
        /// 800x900.
        /// </summary>
        protected override Windows.Foundation.Size MeasureOverride(Windows.Foundation.Size availableSize)
        {
            // measure all the child element, filling up the space at the maximum
            Size maxSize = new Size(0, 0);
            foreach (var elem in Children)
            {
                elem.Measure(availableSize);
                maxSize.Width = Math.Max(maxSize.Width, elem.DesiredSize.Width);
                maxSize.Height = Math.Max(maxSize.Height, elem.DesiredSize.Height);
            }

            // take up all available size if we can
            maxSize.Width = double.IsPositiveInfinity(availableSize.Width) ? maxSize.Width : availableSize.Width;
            maxSize.Height = double.IsPositiveInfinity(availableSize.Height) ? maxSize.Height : availableSize.Height;

            return maxSize;
        }

        protected override Windows.Foundation.Size ArrangeOverride(Windows.Foundation.Size finalSize)
        {
            // Recomputed on every arrange from DesiredSize, so the transform follows the latest
            // measure.
            this.CalculateViewToPageTransform();

            if (mPDFPanel != null)
            {
                var rc = new Windows.Foundation.Rect(0, 0, finalSize.Width, finalSize.Height);
                mPDFPanel.Arrange(rc);

                for (int i = 0; i < Children.Count; i++)
                {
                    if (Children[i] == mPDFPanel)
                    {
                        continue;
                    }
                    try
                    {
                        var platformView = Children[i];
                        // Children without PageBounds are never arranged here.
                        var pageRect = PlatformViewAttachedProperties.GetPageBounds(platformView);
                        if (pageRect != null)
                        {
                            var r = (Rect)pageRect;
                            // The inverse turns document bounds into view-space bounds.
                            var arrangeRect = mViewToPageTransform.Inverse.TransformBounds(r);
                            // A zero-size result means the bounds mark only a point. In that case
                            // the device offset, in device pixels, is scaled by the zoom; with
                            // zoom 2 and an offset of (10,20,100,50), X grows by 5, Y grows by 10,
                            // and the size becomes 50x25.
                            if ((arrangeRect.Width == 0) || (arrangeRect.Height == 0))
                            {
                                var deviceOffset = PlatformViewAttachedProperties.GetDeviceOffset(platformView);
                                if (deviceOffset != null)
                                {
                                    // Adjust the 'document' offset by the device pixels position, adjusted for zoom
                                    double zoomLevel = this.GetDocumentView().GetZoomLevelForPage();
                                    var deviceOffsetRect = (Rect)deviceOffset;
                                    arrangeRect.X += deviceOffsetRect.X / zoomLevel;
                                    arrangeRect.Y += deviceOffsetRect.Y / zoomLevel;
                                    arrangeRect.Width = deviceOffsetRect.Width / zoomLevel;
                                    arrangeRect.Height = deviceOffsetRect.Height / zoomLevel;
                                }
                                // Without a device offset, the zero-size rect is arranged as it
                                // is.
                                platformView.Arrange(arrangeRect);
                            }
                            else
                            {
                                platformView.Arrange(arrangeRect);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // we're arranging. all hope has abandoned us at this point
                    }
                }
            }
            return finalSize;

        }

        private void CalculateViewToPageTransform()
        {
            if (mPage != null)
            {
                // Uses the measured DesiredSize rather than finalSize. For example, a crop width
                // of 612 and a desired width of 1224 give ScaleX 0.5.
                double viewWidth = DesiredSize.Width;
                double viewHeight = DesiredSize.Height;

                // crop rect in PDF document coordinate system
                var cropBox = mPage.Document.GetCropBox(mPage.PageNum);
                var cbTrans = mPage.Document.GetCropBoxTransform(mPage.PageNum);

                // scale transform from View rect size to PDF crop rect size
                var viewToPDFScaleTransform = new ScaleTransform();
                viewToPDFScaleTransform.CenterX = 0;
                viewToPDFScaleTransform.CenterY = 0;
                viewToPDFScaleTransform.ScaleX = cropBox.Width / viewWidth;
                viewToPDFScaleTransform.ScaleY = cropBox.Height / viewHeight;

                // transform from PDF document coordinate system to its crop rect
                var pdfToDocTransform = (MatrixTransform)cbTrans.Inverse;

                // Calculate aggregate transform
                var viewToDocTransform = new TransformGroup();
                // TransformGroup applies its children in order, so view points are first scaled to
                // crop-box units and then passed through the inverse crop-box transform.
                viewToDocTransform.Children.Add(viewToPDFScaleTransform);
                viewToDocTransform.Children.Add(pdfToDocTransform);

                // Only updated when a page is set; without a page, the previous transform,
                // possibly null, remains.
                mViewToPageTransform = viewToDocTransform;
            }
        }
    }
}
