/*
 * Gives pointer handling, text-selection grabbers and icon lookup to the document view.
 * PointerEventHandlerImpl holds a session, a DocViewManager and the triggering event; Start stores
 * the session before the subclass begins, and End lets the subclass finish, clears every reference
 * and reports back to the session. AutoCancelingEventHandler builds on it by counting the pointers
 * down on the page view and ending itself when they are all lifted or another one is pressed.
 * ARUITextSelector creates, places, shows and resizes two TextGrabber panels, and each grabber
 * turns a drag into document coordinates that it passes back through the selector to the
 * DocViewManager. AppBarIcons and ThemedIcons return icons, and ThemedIcons picks a dark or a
 * light file by ThemeUtils.IsDarkTheme.
 */
using Windows.UI.Input;
using Windows.UI.Xaml.Input;
using Windows.Foundation;
using ARComponentDll;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Shapes;

namespace JalvoZa
{
	/// <summary>
	/// Subclasses fill in DoStart and DoEnd. The session, page view and page number can be used
	/// only between Start and End, because End sets the stored references to null.
	/// </summary>
	internal abstract class PointerEventHandlerImpl : PointerEventHandler
	{
		private PointerEventSession mSession;
		private DocViewManager mDocViewManager;
		private PointerRoutedEventArgs mPointerEvent;

		protected abstract void DoStart ();
		protected abstract void DoEnd ();

		protected PointerEventHandlerImpl (DocViewManager docViewManager, PointerRoutedEventArgs pointerEvent)
		{
			mDocViewManager = docViewManager;
			mPointerEvent = pointerEvent;
		}

		/// <summary>
		/// The session is stored before DoStart runs because PageView reads it through mSession,
		/// and subclasses reach the page view in DoStart.
		/// </summary>
		public void Start (PointerEventSession session)
		{
			mSession = session;
			DoStart ();
		}

		/// <summary>
		/// DoEnd runs first, while the fields are still set, so subclass teardown can still use
		/// PageView. Done is called last, after the fields are cleared, so the session finds this
		/// handler already torn down.
		/// </summary>
		public void End ()
		{
			DoEnd ();
			// A local copy is needed because mSession is set to null before Done is called on it.
			PointerEventSession session = mSession;
			mSession = null;
			mDocViewManager = null;
			mPointerEvent = null;
			session.Done (this);
		}

		protected DocViewManager DocViewManager {
			get {
				return mDocViewManager;
			}
		}

		protected PointerRoutedEventArgs PointerEvent {
			get {
				return mPointerEvent;
			}
		}

		protected PointerEventSession Session {
			get {
				return mSession;
			}
		}

		/// <summary>
		/// Goes through the session, so it is valid only while the handler is started.
		/// </summary>
		protected PageView PageView {
			get {
				return mSession.PageView;
			}
		}

		protected int PageNum {
			get {
				return PageView.PageNum;
			}
		}

		protected Point DocumentToWindow (Point docPoint)
		{
			return PageView.DocumentToWindow (docPoint);
		}

		/// <summary>
		/// Each corner is converted on its own, and Rect(Point, Point) spans the two points
		/// whatever their order, so a flipped axis still gives a positive size. For example,
		/// document corners (10,20) and (40,60) that map to (100,500) and (130,460) give X=100,
		/// Y=460, width 30, height 40.
		/// </summary>
		protected Rect DocumentToWindow (Rect docRect)
		{
            Point dp1 = new Point(docRect.X, docRect.Y);
            Point dp2 = new Point(docRect.X + docRect.Width, docRect.Y + docRect.Height);
            Point wp1 = DocumentToWindow(dp1);
            Point wp2 = DocumentToWindow(dp2);
            return new Rect (wp1, wp2);
		}

		protected Point WindowToDocument (Point windowPoint)
		{
			return PageView.WindowToDocument (windowPoint);
		}
	}

	/// <summary>
	/// Ends itself when its gesture is over: after every pointer down on the page view has been
	/// released, cancelled or lost capture, or as soon as a further pointer is pressed.
	/// </summary>
	internal abstract class AutoCancelingEventHandler : PointerEventHandlerImpl
	{
		/// <summary>
		/// Number of pointers down on the page view during the sequence, and mIsActive makes the
		/// press handler ignore events once the sequence has ended.
		/// </summary>
		uint mPointerCount;
		bool mIsActive;

		protected abstract void DoStartSequence ();
		protected abstract void DoEndSequence ();

		protected AutoCancelingEventHandler (DocViewManager docViewManager, PointerRoutedEventArgs pointerEvent) : base (docViewManager, pointerEvent)
		{
		}

		/// <summary>
		/// The press that started the sequence is the one pointer down; the page view's pointer
		/// events are followed until the sequence ends.
		/// </summary>
		protected override void DoStart ()
		{
			mPointerCount = 1;
			mIsActive = true;
			// These four subscriptions are removed again in DoEnd, so the page view stops calling
			// this handler after the sequence ends.
			PageView.PointerPressed += PageView_PointerPressed;
			PageView.PointerReleased += PageView_Released;
			PageView.PointerCanceled += PageView_Canceled;
			PageView.PointerCaptureLost += PageView_CaptureLost;
			DoStartSequence ();
		}

		protected override void DoEnd ()
		{
			PageView.PointerPressed -= PageView_PointerPressed;
			PageView.PointerReleased -= PageView_Released;
			PageView.PointerCanceled -= PageView_Canceled;
			PageView.PointerCaptureLost -= PageView_CaptureLost;
			// Cleared before DoEndSequence, so a press that arrives during or after teardown is
			// ignored.
			mIsActive = false;
			DoEndSequence ();
		}

		void PageView_PointerPressed (object sender, PointerRoutedEventArgs args)
		{
			if (!mIsActive) {
				return;
			}
			// The test uses the count from before the increment. While the handler is active the
			// count is at least one, so any extra press ends the sequence: with one finger down, a
			// second press finds 1 > 0 and calls End.
			if (mPointerCount++ > 0) {
				End ();
			}
		}

		void PageView_Canceled (object sender, PointerRoutedEventArgs args)
		{
			PageView_PointerDone (sender, args);
		}

		void PageView_Released (object sender, PointerRoutedEventArgs args)
		{
			PageView_PointerDone (sender, args);
		}

		void PageView_CaptureLost (object sender, PointerRoutedEventArgs args)
		{
			PageView_PointerDone (sender, args);
		}

		/// <summary>
		/// Release, cancel and capture loss each count as one pointer leaving. With a single
		/// pointer the count goes from 1 to 0 and End runs.
		/// </summary>
		void PageView_PointerDone (object sender, PointerRoutedEventArgs args)
		{
			--mPointerCount;
			if (mPointerCount == 0) {
				End ();
			}
		}
	}

	/// <summary>
	/// Connects the selection logic to the UI. It makes and places the two grabber panels, passes
	/// their drags to the DocViewManager and keeps the zoom factor that the grabbers measure by.
	/// </summary>
	public class ARUITextSelector : PARTextSelector
	{
		private DocViewClient mDocViewClient;
		private DocViewManager mDocViewManager;
		private TextGrabber mStartHandleView;
		private TextGrabber mEndHandleView;
		/// <summary>
		/// Starts at 1 so that a grabber measured before SetViewZoomFactor is called keeps its
		/// unscaled size.
		/// </summary>
		private double mViewZoomFactor = 1;

		public ARUITextSelector(DocViewClient docViewClient, DocViewManager docViewManager)
		{
			mDocViewClient = docViewClient;
			mDocViewManager = docViewManager;
		}

		public int GetPageRotation(int pageNum)
		{
			return mDocViewManager.Document.GetPageRotation(pageNum);
		}

		public double ViewZoomFactor
		{
			get
			{
				return mViewZoomFactor;
			}
		}

		/// <summary>
		/// Hit-tests the window point for a page view. On a hit, pageNum is set to that page and
		/// the converted point is returned; on a miss, pageNum is set to -1 and null is returned,
		/// and callers check both.
		/// </summary>
		public Point? ConvertPointFromClientSpaceToDocumentSpace(Point windowPoint, ref int pageNum)
		{
			PageView pageView = PageView.GetAt(windowPoint);
			if (pageView != null)
			{
				pageNum = pageView.PageNum;
				return pageView.WindowToDocument(windowPoint);
			}
			else
			{
				pageNum = -1;
				return null;
			}
		}

		public void GetHandlesNextPosition(bool isStartHandle, double xPos, double yPos, int pageNum)
		{
			mDocViewManager.GetHandlesNextPosition(isStartHandle, xPos, yPos, pageNum);
		}

		/// <summary>
		/// Both grabbers are made for the same page and attached to the client, which then lays
		/// them out on that page.
		/// </summary>
		void PARTextSelector.CreateHandlePlatformView(int pageNum)
		{
			mStartHandleView = new TextGrabber(true, this, pageNum);
			mEndHandleView = new TextGrabber(false, this, pageNum);

			mDocViewClient.AttachPlatformView(mStartHandleView, pageNum);
			mDocViewClient.AttachPlatformView(mEndHandleView, pageNum);
		}

		/// <summary>
		/// Each handle is detached and its field cleared, so calling this again, or before the
		/// handles exist, does nothing.
		/// </summary>
		void PARTextSelector.ReleaseHandlePlatformView()
		{
			if (mStartHandleView != null)
			{
				mDocViewClient.DetachPlatformView(mStartHandleView);
				mStartHandleView = null;
			}

			if (mEndHandleView != null)
			{
				mDocViewClient.DetachPlatformView(mEndHandleView);
				mEndHandleView = null;
			}
		}

        /// <summary>
        /// The rectangle is stored as the grabber's page bounds and the client is asked to lay it
        /// out again. TextGrabber later reads those bounds as the origin of a drag. A handle that
        /// does not exist is skipped.
        /// </summary>
        void PARTextSelector.SetGrabberPosition(Rect rect, bool isStartGrabber)
		{
			if (isStartGrabber)
			{
				if (mStartHandleView != null)
				{
					PlatformViewAttachedProperties.SetPageBounds(mStartHandleView, rect);
					mDocViewClient.UpdatePlatformViewBounds(mStartHandleView);
				}
			}
			else
			{
				if (mEndHandleView != null)
				{
					PlatformViewAttachedProperties.SetPageBounds(mEndHandleView, rect);
					mDocViewClient.UpdatePlatformViewBounds(mEndHandleView);
				}
			}
		}

        /// <summary>
        /// Collapsed, not Hidden, so hidden grabbers take no layout space.
        /// </summary>
        void PARTextSelector.SetGrabberVisibility(bool visible)
		{
			Visibility grabberVisibility = visible ? Visibility.Visible : Visibility.Collapsed;

			if (mStartHandleView != null)
			{
				mStartHandleView.Visibility = grabberVisibility;
			}

			if (mEndHandleView != null)
			{
				mEndHandleView.Visibility = grabberVisibility;
			}
		}

        /// <summary>
        /// The zoom is stored first because MeasureOverride on each grabber reads ViewZoomFactor.
        /// InvalidateMeasure then makes it measure again at the new size before the client updates
        /// its bounds.
        /// </summary>
        void PARTextSelector.SetViewZoomFactor(double viewZoomFactor)
		{
			mViewZoomFactor = viewZoomFactor;

			if (mStartHandleView != null)
			{
				mStartHandleView.InvalidateMeasure();
				mDocViewClient.UpdatePlatformViewBounds(mStartHandleView);
			}

			if (mEndHandleView != null)
			{
				mEndHandleView.InvalidateMeasure();
				mDocViewClient.UpdatePlatformViewBounds(mEndHandleView);
			}
		}
	}

	sealed partial class TextGrabber : Windows.UI.Xaml.Controls.Panel
	{
		/// <summary>
		/// Used in ArrangeOverride as the divisor of the width that gives the stroke thickness.
		/// </summary>
		const float kGripperRadius = 11;

		bool mIsStartHandle;
		ARUITextSelector mTextSelector;
		int mPageNum;
		bool mIsPressed;
		/// <summary>
		/// Press point in document space, and the grabber's page-bounds origin at that moment. A
		/// drag is applied as an offset to the origin.
		/// </summary>
		Point? mInitialPressedPosition;
		Point? mInitialGrippyPosition;

		Ellipse mGrippy;

		/// <summary>
		/// Holding and tapping are marked handled so they do not reach the page under the grabber.
		/// </summary>
		void OnHolding(object sender, HoldingRoutedEventArgs e)
		{
			e.Handled = true;
		}

		/// <summary>
		/// A drag begins only if pointer capture succeeds. The page number of the press is not
		/// used. The drag is armed only if the press maps onto a page and the grabber has page
		/// bounds; otherwise mIsPressed stays false.
		/// </summary>
		void OnPointerPressed(object sender, PointerRoutedEventArgs args)
		{
			if (CapturePointer(args.Pointer))
			{
				args.Handled = true;

				// GetCurrentPoint(null) gives the position relative to the window, which is what
				// the selector's conversion expects.
				Point pressPoint = args.GetCurrentPoint(null).Position;
				int unused = -1;
				mInitialPressedPosition = mTextSelector.ConvertPointFromClientSpaceToDocumentSpace(pressPoint, ref unused);

				if (mInitialPressedPosition.HasValue)
				{
					Rect? pageBounds = PlatformViewAttachedProperties.GetPageBounds(this);
					if (pageBounds.HasValue)
					{
						Rect bounds = pageBounds.Value;
						mInitialGrippyPosition = new Point(bounds.X, bounds.Y);
						mIsPressed = true;
						return;
					}
				}

				mInitialGrippyPosition = null;
				mIsPressed = false;
			}
		}

		/// <summary>
		/// Moves are ignored unless a drag was armed in OnPointerPressed, which also guarantees
		/// that both saved positions have values here.
		/// </summary>
		void OnPointerMoved(object sender, PointerRoutedEventArgs args)
		{
			if (!mIsPressed)
			{
				return;
			}

			Point pos = args.GetCurrentPoint(null).Position;
			int pageNum = -1;
			Point? pt = mTextSelector.ConvertPointFromClientSpaceToDocumentSpace(pos, ref pageNum);
			// A move off every page, or onto a page other than the grabber's own, is swallowed
			// without moving the handle.
			if (!pt.HasValue || pageNum != mPageNum)
			{
				args.Handled = true;
				return;
			}

			Point p = pt.Value;
			// The new handle position is the saved grabber origin plus how far the pointer moved
			// from the press. For example, with the origin at (100,200), the press at (105,210)
			// and the pointer now at (125,215), the result is (120,205), so the grabber keeps its
			// offset under the finger.
			p.X = mInitialGrippyPosition.Value.X + (p.X - mInitialPressedPosition.Value.X);
			p.Y = mInitialGrippyPosition.Value.Y + (p.Y - mInitialPressedPosition.Value.Y);
			mTextSelector.GetHandlesNextPosition(mIsStartHandle, p.X, p.Y, pageNum);
			args.Handled = true;
		}

		/// <summary>
		/// Ends an armed drag by clearing the saved positions and releasing capture. When no drag
		/// is armed, nothing changes and the event is not marked handled.
		/// </summary>
		void OnPointerDone(object sender, PointerRoutedEventArgs args)
		{
			if (mIsPressed)
			{
				mIsPressed = false;
				mInitialPressedPosition = null;
				mInitialGrippyPosition = null;
				ReleasePointerCaptures();
				args.Handled = true;
			}
		}

		void OnTapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs args)
		{
			args.Handled = true;
		}

		/// <summary>
		/// The size comes from the device-offset rectangle divided by the selector's zoom factor.
		/// For example, a width of 44 at zoom 2 measures as 22. Without a device offset, the whole
		/// available size is taken.
		/// </summary>
		protected override Windows.Foundation.Size MeasureOverride(Windows.Foundation.Size availableSize)
		{
			Rect? deviceOffset = PlatformViewAttachedProperties.GetDeviceOffset(this);
			if (deviceOffset.HasValue)
			{
				Rect rect = deviceOffset.Value;
				double viewZoomFactor = mTextSelector.ViewZoomFactor;
				return new Size(rect.Width / viewZoomFactor, rect.Height / viewZoomFactor);
			}
			return availableSize;
		}

		/// <summary>
		/// The ellipse fills the panel, and its stroke grows with the width: a width of 22 gives a
		/// stroke of 2.
		/// </summary>
		protected override Windows.Foundation.Size ArrangeOverride(Windows.Foundation.Size finalSize)
		{
			mGrippy.StrokeThickness = finalSize.Width / kGripperRadius;
			mGrippy.Arrange(new Windows.Foundation.Rect(0, 0, finalSize.Width, finalSize.Height));
			return finalSize;
		}
	}

	/// <summary>
	/// Each getter builds its icon at the time it is read. Bitmap icons come from asset file names,
	/// and symbol icons are made by MakeSymbolIcon.
	/// </summary>
	internal sealed class AppBarIcons
	{
		public static IconElement Search
		{
			get
			{
				return ResourceUtils.GetAssetBitmapIcon("mp_find_md_n_dk.png");
			}
		}

		public static IconElement Next
		{
			get
			{
				return MakeSymbolIcon(Symbol.Forward);
			}
		}

		public static IconElement Previous
		{
			get
			{
				return MakeSymbolIcon(Symbol.Back);
			}
		}

		public static IconElement SinglePageViewMode
		{
			get
			{
				return ResourceUtils.GetAssetBitmapIcon("mp_singleview_md_n_dk.png");
			}
		}

		public static IconElement ContinuousPageViewMode
		{
			get
			{
				return ResourceUtils.GetAssetBitmapIcon("mp_continuousview_md_n_dk.png");
			}
		}

		public static IconElement AcobatServices
		{
			get
			{
				return ResourceUtils.GetAssetBitmapIcon("mp_acrobat_service_md_n_dk.png");
			}
		}

		public static IconElement Lock
		{
			get
			{
				return ResourceUtils.GetAssetBitmapIcon("mp_lock_md_n_dk.png");
			}
		}

		public static IconElement Comments
		{
			get
			{
				return ResourceUtils.GetAssetBitmapIcon("mp_comment_md_n_dk.png");
			}
		}

		public static IconElement StickyNote
		{
			get
			{
				return ResourceUtils.GetAssetBitmapIcon("mp_note_md_n_dk.png");
			}
		}

		public static IconElement Highlight
		{
			get
			{
				return ResourceUtils.GetAssetBitmapIcon("mp_highlight_md_n_dk.png");
			}
		}

		public static IconElement Strikeout
		{
			get
			{
				return ResourceUtils.GetAssetBitmapIcon("mp_strikeout_md_n_dk.png");
			}
		}

		public static IconElement Underline
		{
			get
			{
				return ResourceUtils.GetAssetBitmapIcon("mp_underline_md_n_dk.png");
			}
		}

		public static IconElement Select
		{
			get
			{
				return ResourceUtils.GetAssetBitmapIcon("mp_select_all.png");
			}
		}

		public static IconElement Delete
		{
			get
			{
				return MakeSymbolIcon(Symbol.Delete);
			}
		}

		public static IconElement ClearRecent
		{
			get
			{
				return ResourceUtils.GetAssetBitmapIcon("mp_clear_list.png");
			}
		}

		public static IconElement SignIn
		{
			get
			{
				return ResourceUtils.GetAssetBitmapIcon("mp_acrobat_login.png");
			}
		}

		public static IconElement SignOut
		{
			get
			{
				return ResourceUtils.GetAssetBitmapIcon("mp_acrobat_logout.png");
			}
		}

		public static IconElement Register
		{
			get
			{
				return ResourceUtils.GetAssetBitmapIcon("mp_acrobat_register.png");
			}
		}

		public static IconElement Settings
		{
			get
			{
				return MakeSymbolIcon(Symbol.Setting);
			}
		}

		/// <summary>
		/// A new SymbolIcon is made on each call and styled from the application-wide resources
		/// under the key ARSymbolIconStyle.
		/// </summary>
		static SymbolIcon MakeSymbolIcon(Symbol symbol)
		{
			SymbolIcon icon = new SymbolIcon(symbol);
			ResourceDictionary res = Application.Current.Resources;
			icon.Style = (Style)res["ARSymbolIconStyle"];
			return icon;
		}
	}

	/// <summary>
	/// Dark and light file names in pairs. Several pairs name the same file, so for those icons the
	/// theme makes no difference.
	/// </summary>
	internal sealed class ThemedIcons
	{
		public static string RECENTS_DARK_ICON = "mp_recents_md_n_dk.png";
		public static string RECENTS_LIGHT_ICON = "mp_recents_md_n_lt.png";
		public static string PHONESTORAGE_DARK_ICON = "title-phone.png";
		public static string PHONESTORAGE_LIGHT_ICON = "title-phone.png";
		public static string SDCARDSTORAGE_DARK_ICON = "title-sdcard.png";
		public static string SDCARDSTORAGE_LIGHT_ICON = "title-sdcard.png";
		public static string MYACCOUNT_DARK_ICON = "title-acom.png";
		public static string MYACCOUNT_LIGHT_ICON = "title-acom.png";
		public static string ONEDRIVE_DARK_ICON = "title-onedrive.png";
		public static string ONEDRIVE_LIGHT_ICON = "title-onedrive.png";
		public static string CLOUDDOC_DARK_ICON = "mp_clouddoc_lg_n_dk.png";
		public static string CLOUDDOC_LIGHT_ICON = "mp_clouddoc_md_n_lt.png";
		public static string EXPORTPDF_DARK_ICON = "mp_exportpdf_md_n_dk.png";
		public static string EXPORTPDF_LIGHT_ICON = "mp_exportpdf_md_n_lt.png";
		public static string SHAREFILE_DARK_ICON = "mp_exportpdf_md_n_dk.png";
		public static string SHAREFILE_LIGHT_ICON = "mp_exportpdf_md_n_lt.png";
		public static string PDFPACK_DARK_ICON = "mp_createpdf_md_n_dk.png";
		public static string PDFPACK_LIGHT_ICON = "mp_createpdf_md_n_lt.png";
		public static string UPLOAD_DARK_ICON = "mp_exportpdf_md_n_dk.png";
		public static string UPLOAD_LIGHT_ICON = "mp_exportpdf_md_n_lt.png";
		public static string HOWTO_DARK_ICON = "mp_whatsnew_md_n_dk.png";
		public static string HOWTO_LIGHT_ICON = "mp_whatsnew_md_n_lt.png";
		public static string WHATSNEW_DARK_ICON = "mp_new_md_n_dk.png";
		public static string WHATSNEW_LIGHT_ICON = "mp_new_md_n_lt.png";
		public static string SHAREFEEDBACK_DARK_ICON = "mp_sharefeedback_file_md_n_dk.png";
		public static string SHAREFEEDBACK_LIGHT_ICON = "mp_sharefeedback_file_md_n_lt.png";
		public static string SETTINGS_DARK_ICON = "mp_settings_md_n_dk.png";
		public static string SETTINGS_LIGHT_ICON = "mp_settings_md_n_dk.png"; //same image
		public static string CLEARLIST_DARK_ICON = "mp_clearlist_md_n_dk.png";
		public static string CLEARLIST_LIGHT_ICON = "mp_clearlist_md_n_lt.png";
		public static string SAVEAS_DARK_ICON = "mp_saveas_md_n_dk.png";
		public static string SAVEAS_LIGHT_ICON = "mp_saveas_md_n_lt.png";
		public static string UP_ARROW_DARK_ICON = "file-parent.png";
		public static string UP_ARROW_LIGHT_ICON = "file-parent.png";
		public static string SDCARD_TINY_DARK_ICON = "recent_sd_tiny.png";
		public static string SDCARD_TINY_LIGHT_ICON = "recent_sd_tiny.png";
		public static string ACOM_TINY_DARK_ICON = "recent_acom_tiny.png";
		public static string ACOM_TINY_LIGHT_ICON = "recent_acom_tiny.png";
		public static string ONEDRIVE_TINY_DARK_ICON = "recent_onedrive_tiny.png";
		public static string ONEDRIVE_TINY_LIGHT_ICON = "recent_onedrive_tiny.png";
		public static string PHONE_TINY_DARK_ICON = "recent_phone_tiny.png";
		public static string PHONE_TINY_LIGHT_ICON = "recent_phone_tiny.png";

		public static BitmapImage RecentsIcon
		{
			get
			{
				return GetBitmapImage(RECENTS_DARK_ICON, RECENTS_LIGHT_ICON);
			}
		}

		public static BitmapImage InternalStorageIcon
		{
			get
			{
				return GetBitmapImage(PHONESTORAGE_DARK_ICON, PHONESTORAGE_LIGHT_ICON);
			}
		}

		public static BitmapImage SDCardStorageIcon
		{
			get
			{
				return GetBitmapImage(SDCARDSTORAGE_DARK_ICON, SDCARDSTORAGE_LIGHT_ICON);
			}
		}

		public static BitmapImage MyAccountIcon
		{
			get
			{
				return GetBitmapImage(MYACCOUNT_DARK_ICON, MYACCOUNT_LIGHT_ICON);
			}
		}

		public static BitmapImage OneDriveIcon
		{
			get
			{
				return GetBitmapImage(ONEDRIVE_DARK_ICON, ONEDRIVE_LIGHT_ICON);
			}
		}

		public static BitmapImage CloudDocIcon
		{
			get
			{
				return GetBitmapImage(CLOUDDOC_DARK_ICON, CLOUDDOC_LIGHT_ICON);
			}
		}

		public static BitmapImage ExportPDFIcon
		{
			get
			{
				return GetBitmapImage(EXPORTPDF_DARK_ICON, EXPORTPDF_LIGHT_ICON);
			}
		}

		public static BitmapImage ShareFileIcon
		{
			get
			{
				return GetBitmapImage(SHAREFILE_DARK_ICON, SHAREFILE_LIGHT_ICON);
			}
		}

		public static BitmapImage PDFPackIcon
		{
			get
			{
				return GetBitmapImage(PDFPACK_DARK_ICON, PDFPACK_LIGHT_ICON);
			}
		}

		public static BitmapImage UploadIcon
		{
			get
			{
				return GetBitmapImage(UPLOAD_DARK_ICON, UPLOAD_LIGHT_ICON);
			}
		}

		public static BitmapImage HowToIcon
		{
			get
			{
				return GetBitmapImage(HOWTO_DARK_ICON, HOWTO_LIGHT_ICON);
			}
		}

		public static BitmapImage WhatsNewIcon
		{
			get
			{
				return GetBitmapImage(WHATSNEW_DARK_ICON, WHATSNEW_LIGHT_ICON);
			}
		}

		public static BitmapImage ShareFeedbackIcon
		{
			get
			{
				return GetBitmapImage(SHAREFEEDBACK_DARK_ICON, SHAREFEEDBACK_LIGHT_ICON);
			}
		}

		public static BitmapImage SettingsIcon
		{
			get
			{
				return GetBitmapImage(SETTINGS_DARK_ICON, SETTINGS_LIGHT_ICON);
			}
		}

		public static BitmapImage ClearListIcon
		{
			get
			{
				return GetBitmapImage(CLEARLIST_DARK_ICON, CLEARLIST_LIGHT_ICON);
			}
		}

		public static BitmapImage SaveAsIcon
		{
			get
			{
				return GetBitmapImage(SAVEAS_DARK_ICON, SAVEAS_LIGHT_ICON);
			}
		}

		public static BitmapImage UpArrowIcon
		{
			get
			{
				return GetBitmapImage(UP_ARROW_DARK_ICON, UP_ARROW_LIGHT_ICON);
			}
		}

		public static BitmapImage SDCardTinyIcon
		{
			get
			{
				return GetBitmapImage(SDCARD_TINY_DARK_ICON, SDCARD_TINY_LIGHT_ICON);
			}
		}

		public static BitmapImage CloudTinyIcon
		{
			get
			{
				return GetBitmapImage(ACOM_TINY_DARK_ICON, ACOM_TINY_LIGHT_ICON);
			}
		}

		public static BitmapImage OneDriveTinyIcon
		{
			get
			{
				return GetBitmapImage(ONEDRIVE_TINY_DARK_ICON, ONEDRIVE_TINY_LIGHT_ICON);
			}
		}

		public static BitmapImage PhoneTinyIcon
		{
			get
			{
				return GetBitmapImage(PHONE_TINY_DARK_ICON, PHONE_TINY_LIGHT_ICON);
			}
		}

		/// <summary>
		/// The theme is checked on every read, so the image follows the theme that is current when
		/// the property is read.
		/// </summary>
		private static BitmapImage GetBitmapImage(string darkThemeFileName, string lightThemeFileName)
		{
			return ResourceUtils.GetAssetBitmap(ThemeUtils.IsDarkTheme ? darkThemeFileName : lightThemeFileName);
		}
	}
}
