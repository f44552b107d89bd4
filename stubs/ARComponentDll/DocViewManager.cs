// Plain stand-in for the native PDF engine component ARComponentDll (a renderer, not rebuilt).
// The engine's side of a document view: the view tells it what is on screen and hands it the
// gestures on pages; the engine draws the pages and acts on the gestures (links, comments, text
// selection). The stand-in draws nothing and has no gesture handlers, so it keeps only the
// current page, and takes no gesture.
using System.Collections.Generic;
using Windows.Foundation;

namespace ARComponentDll
{
    public delegate void NavigateToDestinationDelegate(ViewDestination destination);

    public delegate void NavigateToHighlightDelegate(int pageNum, Rect highlightRect);

    public delegate Point DocumentToWindowDelegate(DocumentCoord docCoord);

    public delegate void ActiveToolResetDelegate(CommentType commentType);

    /// <summary>Asks the view to mark a rectangle of a page (a search match).</summary>
    public delegate void HighlightRectDelegate(int pageNum, Rect rect, HighlightType highlightType);

    public sealed class DocViewManager
    {
        private TextFinder mTextFinder;

        /// <summary>A manager for the view of one open document.</summary>
        public DocViewManager(Document document)
        {
            Document = document;
        }

        /// <summary>The document the view shows.</summary>
        public Document Document { get; }

        /// <summary>
        /// The app's text selection handles. The stand-in selects no text, so it never moves
        /// them; it only keeps them.
        /// </summary>
        public PARTextSelector TextSelector { get; set; }

        /// <summary>How the engine has the view mark a search match (the stand-in finds none).</summary>
        public HighlightRectDelegate HighlightRect { get; set; }

        /// <summary>The page the view is on, from 0.</summary>
        public int CurrentPageNum { get; set; }

        public NavigateToDestinationDelegate NavigateToDestination { get; set; }
        public NavigateToHighlightDelegate NavigateToHighlight { get; set; }
        public DocumentToWindowDelegate DocumentToWindow { get; set; }
        public ActiveToolResetDelegate ActiveToolReset { get; set; }

        /// <summary>
        /// The view the engine reports to and places its elements on. The stand-in makes no
        /// reports and places nothing, so it does not keep the view.
        /// </summary>
        public void RegisterClient(DocViewClient client)
        {
        }

        /// <summary>The view no longer takes reports; the stand-in kept none.</summary>
        public void UnregisterClient(DocViewClient client)
        {
        }

        /// <summary>The view the document starts in; the current page becomes its page.</summary>
        public void SetInitialView(ViewState initialView)
        {
            if (initialView != null)
            {
                CurrentPageNum = initialView.PageNum;
            }
        }

        /// <summary>The parts of the pages now on screen, which the engine would draw. The stand-in draws nothing.</summary>
        public void SetVisiblePages(IList<PageViewAperture> visiblePages)
        {
        }

        /// <summary>The zoom and scroll offset pages are drawn at. The stand-in draws nothing.</summary>
        public void SetZoomLevelAndScrollOffset(double zoomLevel, Point scrollOffset)
        {
        }

        /// <summary>The zoom the view now shows a page at. The stand-in draws nothing.</summary>
        public void UpdateZoomLevel(int pageNum, float zoomLevel)
        {
        }

        /// <summary>
        /// Plain: the point as given. Mapping document space to device space goes through the
        /// engine's page layout, which the stand-in does not keep.
        /// </summary>
        public Point ConvertPointFromDocumentSpaceToDeviceSpace(Point docPoint, int pageNum)
        {
            return docPoint;
        }

        /// <summary>Copies the selected text to the clipboard. The stand-in selects no text, so false.</summary>
        public bool CopySelectedText()
        {
            return false;
        }

        /// <summary>Ends the gesture handler now at work; the stand-in has none.</summary>
        public void DeactivateActiveHandler()
        {
        }

        /// <summary>The text search of this view; the same one on every call.</summary>
        public TextFinder GetTextFinder()
        {
            if (mTextFinder == null)
            {
                mTextFinder = new TextFinder();
            }
            return mTextFinder;
        }

        /// <summary>Moves a text selection handle; the stand-in selects no text, so nothing moves.</summary>
        public void GetHandlesNextPosition(bool isStartHandle, double xPos, double yPos, int pageNum)
        {
        }

        public bool WantsTapGesture(uint gestureID, Point point)
        {
            return false;
        }

        public bool HandleTapGesture(uint gestureID, Point point)
        {
            return false;
        }

        public bool HandleLongPressGesture(uint gestureID, Point point, GesturePhase phase)
        {
            return false;
        }

        public bool WantsDragGesture(uint gestureID, Point point)
        {
            return false;
        }

        public bool HandleDragGesture(uint gestureID, Point point, GesturePhase phase)
        {
            return false;
        }

        /// <summary>
        /// The commenting tool picked in the app, for the next gesture on a page. The stand-in takes
        /// no gestures, so it places no comments.
        /// </summary>
        public void NotifyToolSelected(CommentType commentType)
        {
        }

        public void NotifyToolDeselected()
        {
        }
    }

    /// <summary>
    /// Text search in a document. Reading a page's text is the engine's parsing work, which the
    /// stand-in does not do: it finds no text, so a search ends at once with
    /// FindStatus.CompleteNoMatch.
    /// </summary>
    public sealed class TextFinder
    {
        private ITextFinder mClient;

        internal TextFinder()
        {
        }

        public void RegisterFindClient(ITextFinder client)
        {
            mClient = client;
        }

        public void FindText(string text, int startPage, bool backward)
        {
            if (mClient != null)
            {
                mClient.OnSearchComplete(FindStatus.CompleteNoMatch);
            }
        }
    }
}
