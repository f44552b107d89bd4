/*
 * Shows a document's pages in one of two views, a vertical list of every page (continuous) or a
 * flip view of one page at a time, and keeps a document view manager told which page regions are
 * visible, which page is current and at what zoom. Init binds both views to the document's pages,
 * hooks the manager's navigation callbacks, registers the control as the manager's client and sets
 * an initial view. The view mode and starting position wait in a deferred action until the control
 * is loaded. Scroll, layout and selection events then feed SetPageNumber and SetVisiblePages,
 * while mDidSetPageNumber makes the event caused by a programmatic page change skip its page
 * update. Zoom steps keep the scroll position as a fraction of the extent, and Uninit releases
 * what Init took.
 */
using ARComponentDll;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Input;

namespace JalvoZa
{
    public sealed partial class DocumentView : UserControl, DocViewClient, INotifyPropertyChanged
    {
        /// <summary>
        /// True between Loaded and Unloaded; CheckDeferredInit runs the pending start-up action
        /// only while this is set.
        /// </summary>
        private bool mIsLoaded = false;
        /// <summary>
        /// Start-up action built by SetDeferredInit. It applies the saved view mode and the
        /// starting destination, runs at most once and is cleared before it runs.
        /// </summary>
        private Action mDeferredInit;

        /// <summary>
        /// Invoked when the single-page view is pressed; null means nobody listens and the press is
        /// ignored.
        /// </summary>
        public DocumentViewTouched DocumentViewTouchedDelegate;
        /// <summary>
        /// The field starts in continuous mode, but the deferred start-up replaces it with
        /// LocalSettings.ViewMode through the ViewMode setter.
        /// </summary>
        private PDFViewMode mViewMode = PDFViewMode.PDFViewModeContinuous;

        /// <summary>
        /// Zoom asked for by ResetToDefaultZoomState.
        /// </summary>
        private const float MIN_ZOOM_FACTOR = 0.1f;
        /// <summary>
        /// Step used by the zoom buttons. In continuous mode the maximum is 5, so at 4.5 a further
        /// step gives 5.0, which is not below the maximum, and zoom in is refused.
        /// </summary>
        private const float ZOOM_DELTA = 0.5f;

        /// <summary>
        /// Scroll offsets as fractions of the extent. They are saved before a zoom or resize and
        /// read back by the layout handlers. Each is 0 when the extent was 0.
        /// </summary>
        private double mScrollViewerLastHorizontalOffsetRatio = 0;
        private double mScrollViewerLastVerticalOffsetRatio = 0;

        private DocViewManager mDocViewManager;
        private Document mDocument;
        private PageViewEventManager mPageViewEventManager;
        /// <summary>
        /// Zoom factor saved before a window resize in single-page mode. -1 means no restore is
        /// pending.
        /// </summary>
        private float mSinglePageZoomLevelBeforeSizeChange = -1;

        public DocumentView()
        {
            this.InitializeComponent();
        }

        ~DocumentView() {}

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Loaded can come before or after Init. Whichever of the two comes second runs the
            // deferred start-up.
            mIsLoaded = true;
            CheckDeferredInit();
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            // After an unload, a deferred action set by a later Init waits for the next Loaded.
            mIsLoaded = false;
        }

        /// <summary>
        /// Initialize our page view.
        ///
        /// Init will reset the state of the DocumentView.  Unfortunately all of this internal
        /// state has interdependencies.  (e.g. the Document has to be set before the DocViewManager,
        /// and both have to be initialized before the PDFViewMode is updated.)  That's why _Init is
        /// done on the UI thread.
        /// </summary>
        /// <param name="doc">presentation information for the document we're displaying</param>
        /// <param name="mgr">document view manager underlying the document view</param>
        /// <param name="dest">optional destination we should start at with the view</param>
        public void Init(Document doc, DocViewManager mgr, ViewDestination dest)
        {
            // _Init can fail partway. Uninit then undoes whatever part ran, and its own exceptions
            // are swallowed so that throw rethrows the original error with its stack.
            try
            {
                _Init(doc, mgr, dest);
            }
            catch (Exception)
            {
                try { Uninit(); } catch { }
                throw;
            }
        }

        private void _Init(Document doc, DocViewManager mgr, ViewDestination dest)
        {
            // Set first because the handlers that later steps can trigger read mDocument.
            mDocument = doc;

            mDocViewManager = mgr;
            // The manager calls back into this control to navigate and to convert document
            // coordinates. Uninit sets these delegates back to null.
            mDocViewManager.NavigateToDestination = new NavigateToDestinationDelegate(NavigateToDestination);
            mDocViewManager.NavigateToHighlight = new NavigateToHighlightDelegate(NavigateToHighlight);
            mDocViewManager.DocumentToWindow = new DocumentToWindowDelegate(this.DocumentToWindow);

            // We have to register as a client before setting the initial view
            // or the view won't be built and we won't get to see anything.
            mDocViewManager.RegisterClient(this);

            // Initial state handed to the manager: page 0, origin, spacing 10, zoom 1, single-page
            // mode. The mode shown on screen is applied later by the deferred action.
            Point initialPoint = new Point(0, 0);
            float initialPageSpacing = 10;
            double initialZoomLevel = 1;
            PDFViewMode initialViewMode = PDFViewMode.PDFViewModeDocAtZoom;

            ViewState iv = new ViewState(0, initialPoint, initialPageSpacing, initialZoomLevel, initialViewMode);

            mDocViewManager.SetInitialView(iv);

            // Built on the manager; Uninit shuts it down.
            mPageViewEventManager = new PageViewEventManager(mDocViewManager);

            // Both views show the same collection, so an item index equals a page number.
            // GetPageView and CurrentPageNumber rely on this.
            ContinuousPageView.ItemsSource = mDocument.Pages;
            SinglePageView.ItemsSource = mDocument.Pages;

            // Uninit removes this handler.
            Window.Current.SizeChanged += Current_SizeChanged;

            // Runs at once if the control is already loaded, otherwise on the next Loaded.
            SetDeferredInit(dest);
        }

        /// <summary>
        /// Undoes _Init, also after a partial one: the view lets go of the window, the manager and
        /// the document. The fields are cleared before the views lose their items, so the
        /// selection and layout events that follow find no document and do nothing.
        /// </summary>
        public void Uninit()
        {
            Window.Current.SizeChanged -= Current_SizeChanged;
            // Dropping a pending start-up here keeps it from running against a view with no
            // document.
            mDeferredInit = null;

            if (mDocViewManager != null)
            {
                mDocViewManager.NavigateToDestination = null;
                mDocViewManager.NavigateToHighlight = null;
                mDocViewManager.DocumentToWindow = null;
                mDocViewManager.UnregisterClient(this);
            }

            if (mPageViewEventManager != null)
            {
                mPageViewEventManager.Shutdown();
                mPageViewEventManager = null;
            }

            mDocViewManager = null;
            mDocument = null;
            // The page number goes back to 0 without notification, so the next document starts at
            // its first page.
            mCurrentPageNumber = 0;

            ContinuousPageView.ItemsSource = null;
            SinglePageView.ItemsSource = null;
        }

        /// <summary>
        /// In single-page mode the zoom and the offsets (as fractions of the extent) are kept
        /// before the window's new size is laid out; SinglePageView_LayoutUpdated puts them back.
        /// </summary>
        private void Current_SizeChanged(object sender, Windows.UI.Core.WindowSizeChangedEventArgs e)
        {
            // Only single-page mode is saved; a resize in continuous mode keeps nothing.
            if (ViewMode == PDFViewMode.PDFViewModeDocAtZoom)
            {
                ScrollViewer scrollViewer = GetActiveScrollViewer();
                if (scrollViewer != null)
                {
                    SaveScrollViewerOffsets(scrollViewer);
                    // Read once by SinglePageView_LayoutUpdated, which then resets it to -1.
                    mSinglePageZoomLevelBeforeSizeChange = scrollViewer.ZoomFactor;
                }
            }
        }

        private void SetDeferredInit(ViewDestination dest)
        {
            // The lambda captures dest, so the destination outlives this call until the control
            // loads.
            mDeferredInit = () =>
            {
                // The mode is set first because ScrollViewerOffsets and CurrentPageNumber act on
                // the view for the current mode.
                ViewMode = LocalSettings.ViewMode;
                if (dest != null)
                {
                    ScrollViewerOffsets = dest;
                }
                else
                {
                    // The setter does nothing when page 0 is already current. With a document of
                    // zero pages it throws IndexOutOfRangeException, because 0 is not below
                    // NumPages.
                    CurrentPageNumber = 0;
                }
            };

            CheckDeferredInit();
        }

        private void CheckDeferredInit()
        {
            // Cleared before the call so the action runs only once, even if running it triggers
            // another check.
            if (mDeferredInit != null && mIsLoaded)
            {
                Action deferred = mDeferredInit;
                mDeferredInit = null;
                deferred();
            }
        }

        private void ContinuousPageView_Loaded(object sender, RoutedEventArgs e)
        {
            // The list's template root is a Border holding its ScrollViewer; GetActiveScrollViewer
            // follows the same path.
            Border border = VisualTreeHelper.GetChild(ContinuousPageView, 0) as Border;
            ScrollViewer scrollViewer = border.Child as ScrollViewer;

            // Continuous zoom runs from 1 to 5. The zoom buttons and ComputeZoomButtonVisibility
            // test against these limits.
            scrollViewer.MinZoomFactor = 1.0f;
            scrollViewer.MaxZoomFactor = 5.0f;

            scrollViewer.ViewChanged += ContinuousPageView_ViewChanged;

            // The LayoutUpdated is triggered when the layout is updated and also when the view changes
            ContinuousPageView.LayoutUpdated += ContinuousPageView_LayoutUpdated;
        }

        // The LayoutUpdated event is triggered by the size changing, and the selection/view changing and by the zoom changing.
        private void ContinuousPageView_LayoutUpdated(object sender, object e)
        {
            // The manager is null before Init and after Uninit, so layout passes then do nothing.
            if (mDocViewManager != null)
            {
                List<PageViewAperture> apertureList = ContinuousPageView_GetAperture();
                mDocViewManager.SetVisiblePages(apertureList);

                // Update the renderer if zoom level has changed
                PageView pageView = GetPageView(CurrentPageNumber);
                if (pageView != null)
                {
                    // Rendered width over page-space width. A page 612 units wide drawn 918 pixels
                    // wide gives 1.5.
                    double pageZoom = pageView.Width / pageView.Page.Size.Width;
                    mDocViewManager.SetZoomLevelAndScrollOffset(pageZoom, new Point(0, 0));
                }
            }
        }

        private void ContinuousPageView_ViewChanged(object sender, ScrollViewerViewChangedEventArgs e)
        {
            // The zoom is reported on every view change, including those caused by a programmatic
            // page change.
            UpdateZoomLevel(CurrentPageNumber, GetZoomLevelForPage());

            // Set by the CurrentPageNumber setter. The scroll it starts should not recompute the
            // page from the visible regions, so the flag is used once and cleared.
            if (mDidSetPageNumber)
            {
                mDidSetPageNumber = false;
                return;
            }

            List<PageViewAperture> apertureList = ContinuousPageView_GetAperture();
            if (apertureList.Count > 0)
            {
                // The first region belongs to the topmost realized page. If the next one shows
                // more, e.g. page 3 at 200 high and page 4 at 500, page 4 becomes current.
                int pageNum = apertureList[0].PageNum;
                // There are two pages visible at the same time - pick the one that is more on the screen
                if (apertureList.Count > 1)
                {
                    if (apertureList[1].Aperture.Height > apertureList[0].Aperture.Height)
                    {
                        pageNum++;
                    }
                }
                // While scrolling is still in motion the page is updated locally only; the manager
                // is told once the view settles.
                SetPageNumber(pageNum, e.IsIntermediate);
            }
        }

        private List<PageViewAperture> ContinuousPageView_GetAperture()
        {
            // Only realized list containers are examined, so pages far off screen never appear in
            // the list.
            List<PageViewAperture> apertureList = new List<PageViewAperture>();

            // (1) our continuous-mode ListView has an ItemTemplate with a StackPanel on the
            //     DataTemplate - there are two 'UI' elements at Index 0 & 1
            // (2) with vertical orientation, index 0 is the PageView for the given item
            List<ListViewItem> listViewItems = Utils.GetListViewItems(ContinuousPageView);
            for (int i = 0; i < listViewItems.Count; i++)
            {
                PageView pageView = FromListViewItem(listViewItems[i]);
                PageViewAperture pageViewAperture = GetAperture(pageView);
                if (pageViewAperture != null)
                {
                    // Regions with NaN sizes are dropped, so the manager receives only defined
                    // rectangles.
                    if ((!double.IsNaN(pageViewAperture.Aperture.Height)) && (!double.IsNaN(pageViewAperture.Aperture.Width)))
                    {
                        apertureList.Add(pageViewAperture);
                    }
                }
            }

            return apertureList;
        }

        private void ContinuousPageView_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
        }

        private void SinglePageView_Loaded(object sender, RoutedEventArgs e)
        {
            // The LayoutUpdated is triggered when the layout is updated and also when the selection/view changes
            SinglePageView.LayoutUpdated += SinglePageView_LayoutUpdated;
        }

        private void SinglePageView_LayoutUpdated(object sender, object e)
        {
            if (mDocViewManager != null)
            {
                // Unlike continuous mode, an empty list is not sent here, so the manager keeps its
                // last visible pages.
                List<PageViewAperture> apertureList = SinglePageView_GetAperture();
                if (apertureList.Count > 0)
                {
                    mDocViewManager.SetVisiblePages(apertureList);
                }

                ScrollViewer scrollViewer = GetActiveScrollViewer();
                if (scrollViewer != null)
                {
                    // The viewer belongs to the FlipView item's template, so its ViewChanged is
                    // hooked here, once per realized item (removing first keeps it single).
                    scrollViewer.ViewChanged -= TextGrabber_ViewChanged;
                    scrollViewer.ViewChanged += TextGrabber_ViewChanged;
                }
                // Runs once after a resize. The target offset is extent × saved zoom × saved
                // fraction, e.g. 1000 × 2 × 0.25 = 500. The last argument turns off animation, and
                // the fields are then reset so later layout passes do not repeat it.
                if (scrollViewer != null && mSinglePageZoomLevelBeforeSizeChange != -1)
                {
                    // Keeps the current zoom level while resizing
                    scrollViewer.ChangeView(scrollViewer.ExtentWidth * mSinglePageZoomLevelBeforeSizeChange * mScrollViewerLastHorizontalOffsetRatio, scrollViewer.ExtentHeight * mSinglePageZoomLevelBeforeSizeChange * mScrollViewerLastVerticalOffsetRatio, mSinglePageZoomLevelBeforeSizeChange, true);
                    mScrollViewerLastHorizontalOffsetRatio = 0;
                    mScrollViewerLastVerticalOffsetRatio = 0;
                    mSinglePageZoomLevelBeforeSizeChange = -1;

                    // Update the renderer if zoom level has changed
                    PageView pageView = GetPageView(CurrentPageNumber);
                    if (pageView != null)
                    {
                        double pageZoom = pageView.Width / pageView.Page.Size.Width;
                        mDocViewManager.SetZoomLevelAndScrollOffset(pageZoom, new Point(0, 0));
                    }
                 }
            }
        }

        private List<PageViewAperture> SinglePageView_GetAperture()
        {
            List<PageViewAperture> apertureList = new List<PageViewAperture>();

            // Only the current page can be visible in the flip view.
            PageView pageView = GetPageView(CurrentPageNumber);
            if (pageView != null)
            {
                PageViewAperture pageViewAperture = GetAperture(pageView);
                if (pageViewAperture != null)
                {
                    apertureList.Add(pageViewAperture);
                }
            }

            return apertureList;
        }

        private void TextGrabber_ViewChanged(object sender, ScrollViewerViewChangedEventArgs e)
        {
            UpdateZoomLevel(CurrentPageNumber, GetZoomLevelForPage());
        }

        private void SinglePageView_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            NotifyDocumentViewTouched();
        }

        private void SinglePageView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Consumes the flag set by the setter, whose SelectedIndex assignment raised this
            // event.
            if (mDidSetPageNumber)
            {
                mDidSetPageNumber = false;
                return;
            }

            // Reset previous flipview page zoom factor
            PageView previousPageView = GetPageView(CurrentPageNumber);
            if (previousPageView != null)
            {
                // CurrentPageNumber still names the page being left, since SetPageNumber runs
                // below. That page's view sits in its item's ScrollViewer, which is put back to
                // zoom 1 without animation.
                ScrollViewer scrollViewer = (previousPageView as FrameworkElement).Parent as ScrollViewer;
                if (scrollViewer != null)
                {
                    scrollViewer.ChangeView(null, null, 1, true);
                }
            }

            // SelectedIndex is -1 with no selection; SetPageNumber ignores values out of range.
            int pageNumber = SinglePageView.SelectedIndex;
            SetPageNumber(pageNumber);
        }

        /// <summary>
        /// Converts the part of the page view that overlaps this control into page units scaled by
        /// the tile-cache zoom. For a page 612 wide drawn 1224 pixels wide the ratio is 2, so a
        /// left edge at 100 becomes 50 and, at cache zoom 1.5, 75. Returns null when the two do not
        /// overlap.
        /// </summary>
        private PageViewAperture GetAperture(PageView pageView)
        {
            PageViewAperture pageViewAperture = null;

            Rect elementIntersection = Utils.GetElementIntersection(this, pageView);
            if (!elementIntersection.IsEmpty)
            {
                ARComponentDll.Page page = pageView.Page;
                double pageWidthSpace = page.Size.Width;
                double pageWidthDevice = pageView.ActualWidth;

                double left = elementIntersection.Left;
                double top = elementIntersection.Top;

                double right = elementIntersection.Right;
                double bottom = elementIntersection.Bottom;

                double pageDeviceToPageSpaceRatio = pageWidthDevice / pageWidthSpace;
                left /= pageDeviceToPageSpaceRatio;
                top /= pageDeviceToPageSpaceRatio;
                right /= pageDeviceToPageSpaceRatio;
                bottom /= pageDeviceToPageSpaceRatio;

                double zoom = mDocument.TileCacheZoom;
                left *= zoom;
                top *= zoom;
                right *= zoom;
                bottom *= zoom;

                Rect aperture = new Rect(left, top, right - left, bottom - top);
                pageViewAperture = new PageViewAperture();
                pageViewAperture.PageNum = page.PageNum;
                pageViewAperture.Aperture = aperture;
                pageViewAperture.Zoom = mDocument.TileCacheZoom;
            }

            return pageViewAperture;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for bindings; does nothing without subscribers.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public DocViewManager DocViewManager
        {
            get { return mDocViewManager; }
        }

        /// <summary>
        /// Setting it requires a loaded document and brings the page into the visible view.
        /// </summary>
        public int CurrentPageNumber
        {
            get
            {
                return mCurrentPageNumber;
            }
            set
            {
                // Values outside the document throw rather than being ignored, unlike
                // SetPageNumber.
                if (value < 0 || value >= mDocument.NumPages)
                {
                    throw new IndexOutOfRangeException("CurrentPageNumber.set called with a value of " + value);
                }

                // An unchanged value does nothing at all: no scroll and no flag.
                if (mCurrentPageNumber != value)
                {
                    // The flag is set before the view moves, so the ViewChanged or
                    // SelectionChanged that follows skips its page update.
                    mDidSetPageNumber = true;
                    SetPageNumber(value);

                    if (ViewMode == PDFViewMode.PDFViewModeContinuous)
                    {
                        ContinuousPageView.ScrollIntoView(ContinuousPageView.Items[value]);
                    }
                    else if (ViewMode == PDFViewMode.PDFViewModeDocAtZoom)
                    {
                        SinglePageView.SelectedIndex = value;
                    }
                }
            }
        }

        /// <summary>
        /// Sets only the field. There is no notification, manager update or scroll, and a later set
        /// of the same value through CurrentPageNumber then does nothing.
        /// </summary>
        internal void SetPageNumberToSkipScroll(int pageNumber)
        {
            // This allows setting the page number immediately prior to initializing the view.  There appears to be a race condition with Windows setting
            // the initial view prior to setting the page number.  Regardless, this is required by SetInitialView or navigation issues occur.
            mCurrentPageNumber = pageNumber;
        }

        /// <summary>
        /// Shared by the setter and the view events. Values outside the document, or calls with no
        /// document, are ignored.
        /// </summary>
        private void SetPageNumber(int pageNum, bool isIntermediate = false)
        {
            if (mDocument != null && pageNum >= 0 && pageNum < mDocument.NumPages)
            {
                // Only update the current page number if it was not set for search or navigate
                if (pageNum != mCurrentPageNumber)
                {
                    mCurrentPageNumber = pageNum;
                    NotifyPropertyChanged("CurrentPageNumber");
                }

                // Writes to the manager only when its page differs. If the manager answers through
                // PageNumChanged, the setter sees an unchanged value and stops.
                if (!isIntermediate && mCurrentPageNumber != mDocViewManager.CurrentPageNum)
                {
                    mDocViewManager.CurrentPageNum = mCurrentPageNumber;
                }
            }
        }

        private int mCurrentPageNumber = 0;

        /// <summary>
        /// Bound by the UI; ComputeZoomButtonVisibility sets it, and it notifies only on a real
        /// change.
        /// </summary>
        public bool CanShowZoomInButton
        {
            get
            {
                return mCanShowZoomInButton;
            }
            set
            {
                if (mCanShowZoomInButton != value)
                {
                    mCanShowZoomInButton = value;
                    NotifyPropertyChanged("CanShowZoomInButton");
                }
            }
        }

        private bool mCanShowZoomInButton = false;

        /// <summary>
        /// Set by the CurrentPageNumber setter and cleared by the next ViewChanged (continuous) or
        /// SelectionChanged (single page).
        /// </summary>
        private bool mDidSetPageNumber = false;

        private void NotifyDocumentViewTouched()
        {
            if (DocumentViewTouchedDelegate != null)
            {
                DocumentViewTouchedDelegate();
            }
        }

        public void EnforceDefaultView()
        {
            this.ResetToDefaultZoomState();
        }

        /// <summary>
        /// Does nothing when the active viewer is not realized.
        /// </summary>
        public void FocusPageView()
        {
            ScrollViewer scrollViewer = GetActiveScrollViewer();
            if (scrollViewer != null)
            {
                scrollViewer.Focus(FocusState.Programmatic);
            }
        }

        public PDFViewMode ViewMode
        {
            get { return mViewMode; }
            set
            {
                // Both views sit in one Grid: the one for the mode is shown and the other
                // collapsed. The current page is kept and brought into the view just shown.
                mViewMode = value;
                bool isContinuous = (value == PDFViewMode.PDFViewModeContinuous);
                ContinuousPageView.Visibility = isContinuous ? Visibility.Visible : Visibility.Collapsed;
                SinglePageView.Visibility = isContinuous ? Visibility.Collapsed : Visibility.Visible;

                // Before Init, or when the current page is past the end, only visibility changes.
                if (mDocument != null && mCurrentPageNumber < mDocument.NumPages)
                {
                    if (isContinuous)
                    {
                        ContinuousPageView.ScrollIntoView(ContinuousPageView.Items[mCurrentPageNumber]);
                    }
                    else
                    {
                        SinglePageView.SelectedIndex = mCurrentPageNumber;
                    }
                }

                // Raised on every set, even when the mode is unchanged.
                NotifyPropertyChanged("ViewMode");
            }
        }

        #region Zoom and scroll

        public void ResetToDefaultZoomState()
        {
            ScrollViewer scrollViewer = GetActiveScrollViewer();
            if (scrollViewer != null)
            {
                // The requested factor is below the minimum of 1 that both viewers set. The viewer
                // keeps its zoom within its own limits.
                scrollViewer.ChangeView(null, null, MIN_ZOOM_FACTOR, true);
            }
        }

        /// <summary>
        /// Returns null when the list template is not yet applied or, in single-page mode, when the
        /// current page's flip view container is not realized. In single-page mode each page has
        /// its own viewer.
        /// </summary>
        private ScrollViewer GetActiveScrollViewer()
        {
            ScrollViewer scrollViewer = null;

            if (ViewMode == PDFViewMode.PDFViewModeContinuous)
            {
                Border border = VisualTreeHelper.GetChild(ContinuousPageView, 0) as Border;
                if (border != null)
                {
                    scrollViewer = border.Child as ScrollViewer;
                }
            }
            else
            {
                FlipViewItem item = SinglePageView.ContainerFromIndex(CurrentPageNumber) as FlipViewItem;
                if (item != null)
                {
                    scrollViewer = item.ContentTemplateRoot as ScrollViewer;
                }
            }

            return scrollViewer;
        }

        /// <summary>
        /// Returns 1 when no viewer is available.
        /// </summary>
        public float GetZoomLevelForPage()
        {
            ScrollViewer scrollViewer = GetActiveScrollViewer();
            if (scrollViewer != null)
            {
                return scrollViewer.ZoomFactor;
            }
            return 1.0f;
        }

        /// <summary>
        /// Returns false when there is no viewer or the step would reach the maximum. The offsets
        /// are saved before zooming so the one-shot layout handler can keep the relative position.
        /// </summary>
        public bool IncreaseZoomLevel()
        {
            bool succeeded = false;
            ScrollViewer scrollViewer = GetActiveScrollViewer();
            if (scrollViewer != null)
            {
                float newZoomFactor = scrollViewer.ZoomFactor + ZOOM_DELTA;
                if (newZoomFactor < scrollViewer.MaxZoomFactor)
                {
                    SaveScrollViewerOffsets(scrollViewer);

                    // Center zoom change
                    scrollViewer.ZoomToFactor(newZoomFactor);

                    // One-shot handler; it removes itself after it restores the offsets.
                    scrollViewer.LayoutUpdated += ScrollViewer_LayoutUpdated_AfterZoomChange;

                    succeeded = true;
                }
            }
            return succeeded;
        }

        public bool DecreaseZoomLevel()
        {
            bool succeeded = false;
            ScrollViewer scrollViewer = GetActiveScrollViewer();
            if (scrollViewer != null)
            {
                // A step down to exactly the minimum is allowed: 1.5 goes to 1.0, but 1.0 cannot
                // go to 0.5.
                float newZoomFactor = scrollViewer.ZoomFactor - ZOOM_DELTA;
                if (newZoomFactor >= scrollViewer.MinZoomFactor)
                {
                    SaveScrollViewerOffsets(scrollViewer);

                    // Center zoom change
                    scrollViewer.ZoomToFactor(newZoomFactor);

                    scrollViewer.LayoutUpdated += ScrollViewer_LayoutUpdated_AfterZoomChange;

                    succeeded = true;
                }
            }
            return succeeded;
        }

        private void SaveScrollViewerOffsets(ScrollViewer scrollViewer)
        {
            // An offset of 300 in an extent of 1200 gives 0.25. A zero extent gives 0 rather than
            // a division by zero.
            mScrollViewerLastHorizontalOffsetRatio = scrollViewer.ExtentWidth > 0 ? scrollViewer.HorizontalOffset / scrollViewer.ExtentWidth : 0;
            mScrollViewerLastVerticalOffsetRatio = scrollViewer.ExtentHeight > 0 ? scrollViewer.VerticalOffset / scrollViewer.ExtentHeight : 0;
        }

        private void ScrollViewer_LayoutUpdated_AfterZoomChange(object sender, object e)
        {
            ScrollViewer scrollViewer = GetActiveScrollViewer();

            // Set scrollViewer to the centered offset after zoom level change
            if (scrollViewer != null)
            {
                // The fraction is applied to the scrollable width (extent minus viewport): 0.25 of
                // 800 gives 200. Directions that cannot scroll are left alone.
                if (scrollViewer.ScrollableWidth > 0)
                {
                    scrollViewer.ScrollToHorizontalOffset(scrollViewer.ScrollableWidth * mScrollViewerLastHorizontalOffsetRatio);
                }

                if (scrollViewer.ScrollableHeight > 0)
                {
                    scrollViewer.ScrollToVerticalOffset(scrollViewer.ScrollableHeight * mScrollViewerLastVerticalOffsetRatio);
                }

                // If no viewer was found, the handler stays attached and tries again on the next
                // layout pass.
                scrollViewer.LayoutUpdated -= ScrollViewer_LayoutUpdated_AfterZoomChange;
            }
        }

        public void ComputeZoomButtonVisibility()
        {
            ScrollViewer scrollViewer = GetActiveScrollViewer();
            // False when no viewer is available.
            CanShowZoomInButton = (scrollViewer != null) && ((scrollViewer.ZoomFactor + ZOOM_DELTA) < scrollViewer.MaxZoomFactor);
        }

        private void UpdateZoomLevel(int pageNum, float zoomLevel)
        {
            // Nothing is reported before Init or after Uninit.
            if (mDocViewManager != null)
            {
                mDocViewManager.UpdateZoomLevel(pageNum, zoomLevel);
            }
        }

        /// <summary>
        /// The getter returns the page, the raw pixel offsets in a zero-size rectangle and the
        /// zoom, or null when no viewer is realized. The setter reads the same shape.
        /// </summary>
        public ViewDestination ScrollViewerOffsets
        {
            get
            {
                ViewDestination destination = null;

                ScrollViewer activeScrollViewer = GetActiveScrollViewer();
                if (activeScrollViewer != null)
                {
                    int pageNum = CurrentPageNumber;
                    Rect rect = new Rect(activeScrollViewer.HorizontalOffset, activeScrollViewer.VerticalOffset, 0, 0);
                    destination = new ViewDestination(DestinationSubtype.ViewDestinationFit, pageNum, rect, activeScrollViewer.ZoomFactor);
                }

                return destination;
            }
            set
            {
                if (value != null)
                {
                    // The page is set first. UpdateLayout then realizes its container, so
                    // GetActiveScrollViewer can find the viewer before ChangeView.
                    CurrentPageNumber = value.PageNum;

                    if (ViewMode == PDFViewMode.PDFViewModeContinuous)
                    {
                        ContinuousPageView.UpdateLayout();
                    }
                    else if (ViewMode == PDFViewMode.PDFViewModeDocAtZoom)
                    {
                        SinglePageView.UpdateLayout();
                    }

                    ScrollViewer activeScrollViewer = GetActiveScrollViewer();
                    if (activeScrollViewer != null)
                    {
                        activeScrollViewer.ChangeView(value.Rect.Left, value.Rect.Top, (float)value.ZoomLevel);
                    }
                }
            }
        }

        private void NavigateToDestination(ViewDestination destination)
        {
            // Throws through the setter if the page is outside the document.
            CurrentPageNumber = destination.PageNum;

            ScrollViewer scrollViewer = GetActiveScrollViewer();
            if (scrollViewer != null)
            {
                // Requests no change of offset or zoom; only the page change above moves the view.
                scrollViewer.ChangeView(null, null, null);
            }
        }

        /// <summary>
        /// Scrolls so the highlight's top-left corner is centered. X 300 on a page 600 wide is 0.5;
        /// with an extent of 2000 and a viewport of 800 the offset becomes 2000 × 0.5 − 400 = 600.
        /// </summary>
        private void NavigateToHighlight(int pageNum, Rect highlightRect)
        {
            if (mDocument == null)
            {
                return;
            }

            CurrentPageNumber = pageNum;

            Point highlightWindowPosition = mDocViewManager.ConvertPointFromDocumentSpaceToDeviceSpace(new Point(highlightRect.Left, highlightRect.Top), pageNum);
            ScrollViewer scrollViewer = GetActiveScrollViewer();
            PageView pageView = GetPageView(pageNum);
            double pageWidthInDeviceSpace;
            double pageHeightInDeviceSpace;
            // The page view's size is used when the page is realized; otherwise the page's own
            // size is used.
            if (pageView != null) // page was attached, get dimensions from page view
            {
                pageWidthInDeviceSpace = pageView.ActualWidth;
                pageHeightInDeviceSpace = pageView.ActualHeight;
            }
            else // page wasn't attached (off-screen), calculate dimensions based on page (PDF) size
            {
                ARComponentDll.Page page = mDocument.Pages[pageNum] as ARComponentDll.Page;
                highlightWindowPosition = new Point(page.Size.Width - highlightRect.Left, page.Size.Height - highlightRect.Top);
                pageWidthInDeviceSpace = page.Size.Width;
                pageHeightInDeviceSpace = page.Size.Height;
            }

            if (scrollViewer != null)
            {
                double percentX = highlightWindowPosition.X / pageWidthInDeviceSpace;
                double percentY = highlightWindowPosition.Y / pageHeightInDeviceSpace;

                double offsetX = (percentX * scrollViewer.ExtentWidth) - (scrollViewer.ViewportWidth / 2);
                double offsetY = (percentY * scrollViewer.ExtentHeight) - (scrollViewer.ViewportHeight / 2);

                if (ViewMode == PDFViewMode.PDFViewModeContinuous)
                {
                    // In continuous mode every page is taken to be the same height. With an extent
                    // of 10000, 10 pages, page 3 and a fraction of 0.5, the target is 3500 minus
                    // half the viewport.
                    offsetY = scrollViewer.ExtentHeight / mDocument.NumPages * (pageNum + percentY) - (scrollViewer.ViewportHeight / 2);
                }
                // The last argument turns off animation.
                scrollViewer.ChangeView(offsetX, offsetY, null, true);
            }
        }

        /// <summary>
        /// Hands the conversion to the page's own view, found by page number in the current mode.
        /// </summary>
        private Point DocumentToWindow(DocumentCoord docCoord)
        {
            PageView pageView = GetPageView(docCoord.PageNum);
            Point point = pageView.DocumentToWindow(docCoord.DocPoint);
            return point;
        }

        #endregion // zoom and scroll

        #region DocViewClient

        /// <summary>
        /// Pause and resume need no action here.
        /// </summary>
        void ARComponentDll.DocViewClient.AppPause()
        {
        }

        void ARComponentDll.DocViewClient.AppResume()
        {
        }

        /// <summary>
        /// Each gesture callback the manager makes runs on the UI thread.
        /// </summary>
        bool ARComponentDll.DocViewClient.ExecuteDoubleTapInUIThread()
        {
            return true;
        }

        bool ARComponentDll.DocViewClient.ExecuteDragInUIThread()
        {
            return true;
        }

        bool ARComponentDll.DocViewClient.ExecuteLongPressInUIThread()
        {
            return true;
        }

        bool ARComponentDll.DocViewClient.ExecuteTapInUIThread()
        {
            return true;
        }

        /// <summary>
        /// Claims high priority, yet declines every gesture: the Wants methods return false and the
        /// Handle methods report not handled.
        /// </summary>
        GesturePriority ARComponentDll.DocViewClient.GetGesturePriority()
        {
            return GesturePriority.GesturePriorityHigh;
        }

        GestureResponse ARComponentDll.DocViewClient.HandleDoubleTapGesture(bool handledPreviously, uint gestureID, int pageNum, Point point)
        {
            return GestureResponse.GestureResponseNotHandled;
        }

        GestureResponse ARComponentDll.DocViewClient.HandleDragGesture(bool handledPreviously, uint gestureID, GesturePhase phase, int pageNum, Point point)
        {
            return GestureResponse.GestureResponseNotHandled;
        }

        GestureResponse ARComponentDll.DocViewClient.HandleLongPressGesture(bool handledPreviously, uint gestureID, GesturePhase phase, int pageNum, Point point)
        {
            return GestureResponse.GestureResponseNotHandled;
        }

        GestureResponse ARComponentDll.DocViewClient.HandleTapGesture(bool handledPreviously, uint gestureID, int pageNum, Point point)
        {
            return GestureResponse.GestureResponseNotHandled;
        }

        bool ARComponentDll.DocViewClient.IgnoreGesturesDuringOnScreenRendering()
        {
            return true;
        }

        /// <summary>
        /// Goes through the setter, so the view scrolls to the page; an out-of-range page throws.
        /// </summary>
        void ARComponentDll.DocViewClient.PageNumChanged(int newPageNum, bool animate)
        {
            CurrentPageNumber = newPageNum;
        }

        void ARComponentDll.DocViewClient.ScreenSizeChanged(Size newScreenSize)
        {
            return;
        }

        void ARComponentDll.DocViewClient.ViewModeChanged(PDFViewMode newViewMode)
        {
            return;
        }

        bool ARComponentDll.DocViewClient.WantsDoubleTapGesture(uint gestureID, int pageNum, Point point)
        {
            return false;
        }

        bool ARComponentDll.DocViewClient.WantsDragGesture(uint gestureID, int pageNum, Point point)
        {
            return false;
        }

        bool ARComponentDll.DocViewClient.WantsLongPressGesture(uint gestureID, int pageNum, Point point)
        {
            return false;
        }

        bool ARComponentDll.DocViewClient.WantsTapGesture(bool wantedPreviously, uint gestureID, int pageNum, Point point)
        {
            return false;
        }

        void ARComponentDll.DocViewClient.WillBeDestroyed()
        {
            return;
        }

        void ARComponentDll.DocViewClient.ZoomAndScrollChanged(double newZoomLevel, Size newGalleyDims, Point newOffset, bool animate)
        {
        }

        #endregion // DocViewClient

        #region Platform Views

        /// <summary>
        /// The item template root must be a StackPanel with exactly two children, the first being
        /// the PageView. Any other shape gives null.
        /// </summary>
        private PageView FromListViewItem(ListViewItem item)
        {
            PageView pageView = null;
            if (item != null)
            {
                StackPanel panel = item.ContentTemplateRoot as StackPanel;
                if ((panel != null) && (panel.Children.Count == 2))
                {
                    pageView = panel.Children[0] as PageView;
                }
            }
            return pageView;
        }

        /// <summary>
        /// The flip view template root is a ScrollViewer whose content is the PageView; otherwise
        /// null.
        /// </summary>
        private PageView FromFlipViewItem(FlipViewItem item)
        {
            PageView pageView = null;
            if (item != null)
            {
                ScrollViewer scrollViewer = item.ContentTemplateRoot as ScrollViewer;
                if (scrollViewer != null)
                {
                    pageView = scrollViewer.Content as PageView;
                }
            }
            return pageView;
        }

        /// <summary>
        /// Returns null with no document, for a page out of range, or when the page's container is
        /// not realized in the current view.
        /// </summary>
        private PageView GetPageView(int pageNum)
        {
            PageView pageView = null;
            if ((mDocument != null) && ((pageNum >= 0) && (pageNum < mDocument.NumPages)))
            {
                if (ViewMode == PDFViewMode.PDFViewModeContinuous)
                {
                    ListViewItem itemContainer = ContinuousPageView.ContainerFromIndex(pageNum) as ListViewItem;
                    pageView = FromListViewItem(itemContainer);
                }
                else if (ViewMode == PDFViewMode.PDFViewModeDocAtZoom)
                {
                    FlipViewItem itemContainer = SinglePageView.ContainerFromIndex(pageNum) as FlipViewItem;
                    pageView = FromFlipViewItem(itemContainer);
                }
            }
            return pageView;
        }

        /// <summary>
        /// Places an element of the page (a search highlight) on the page's view, as the engine
        /// does through DocViewClient.
        /// </summary>
        public void AttachPlatformView(FrameworkElement platformView, int pageNum)
        {
            ((DocViewClient)this).AttachPlatformView(platformView, pageNum);
        }

        /// <summary>
        /// Routes through the DocViewClient implementation so callers and the engine share one
        /// path.
        /// </summary>
        public void DetachPlatformView(FrameworkElement platformView)
        {
            ((DocViewClient)this).DetachPlatformView(platformView);
        }

        /// <summary>
        /// When the page has no realized view, the element is not attached and nothing reports it.
        /// </summary>
        void ARComponentDll.DocViewClient.AttachPlatformView(FrameworkElement platformView, int pageNum)
        {
            PageView pageView = GetPageView(pageNum);
            if (pageView != null)
            {
                pageView.AttachPlatformView(platformView);
            }
        }

        void ARComponentDll.DocViewClient.UpdatePlatformViewBounds(FrameworkElement platformView)
        {
            // Only elements whose parent is a PageView are updated; others are ignored.
            PageView pageView = platformView.Parent as PageView;
            if (pageView != null)
            {
                pageView.UpdatePlatformViewBounds(platformView);
            }
        }

        void ARComponentDll.DocViewClient.DetachPlatformView(FrameworkElement platformView)
        {
            PageView pageView = platformView.Parent as PageView;
            if (pageView != null)
            {
                pageView.DetachPlatformView(platformView);
            }
        }

        #endregion // platform views
    }
}
