/*
 * Hosts two BookmarksListView instances in a light-dismiss popup and moves between bookmark levels
 * by sliding both together, animating each one's TranslateTransform.X in a single storyboard.
 * mIsView1Active records which list is on screen. GoNext and GoBack load the hidden list with the
 * target collection, start the slide, then flip the flag. SetBounds sizes the popup to half the
 * window and parks the inactive list one panel width to the right, outside the clipped grid.
 */
namespace JalvoZa.Controls
{
    using ARComponentDll;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Controls.Primitives;
    using Windows.UI.Xaml.Data;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Media.Animation;
    using Windows.UI.Xaml.Navigation;

    public sealed partial class BookmarksPanel : UserControl
    {
        Popup mHostPopup;

        bool mIsView1Active;

        DoubleAnimation mAnimation1;
        DoubleAnimation mAnimation2;
        Storyboard mStoryboard;

        public bool IsOpen { get { return mHostPopup.IsOpen; } set { mHostPopup.IsOpen = value; } }

        /// <summary>
        /// Duration of the slide between two levels.
        /// </summary>
        private static readonly System.TimeSpan kSlideDuration = System.TimeSpan.FromMilliseconds(250);

        /// <summary>
        /// Opens on the document's top level; a tap outside the panel closes it.
        /// </summary>
        public BookmarksPanel(Document document)
        {
            this.InitializeComponent();

            // The control is the popup's own child, so it is shown by setting IsOpen rather than
            // by adding it to a visual tree.
            mHostPopup = new Popup { Child = this, IsLightDismissEnabled = true };
            mIsView1Active = true;

            BookmarksList1.HostPanel = this;
            BookmarksList2.HostPanel = this;
            // Only the first list starts filled; the second receives its collection when the first
            // slide begins.
            BookmarksList1.Bookmarks = document.Bookmarks;

            mAnimation1 = MakeSlideAnimation(BookmarksList1);
            mAnimation2 = MakeSlideAnimation(BookmarksList2);
            mStoryboard = new Storyboard();
            mStoryboard.Children.Add(mAnimation1);
            mStoryboard.Children.Add(mAnimation2);

            BookmarkImage.Source = new Windows.UI.Xaml.Media.Imaging.BitmapImage(new System.Uri("ms-appx:///Assets/mp_bookmarks_md_n_lt.png"));
            BookmarksHeaderText.Text = LocalizedStrings.IDS_BOOKMARK_HEADING_TEXT_STR;

            this.SizeChanged += OnSizeChanged;
            // Sizes and places the popup before it is first opened; the handler above repeats this
            // on every later size change.
            SetBounds();
        }

        private static DoubleAnimation MakeSlideAnimation(BookmarksListView view)
        {
            var animation = new DoubleAnimation { Duration = new Duration(kSlideDuration) };
            Storyboard.SetTarget(animation, view);
            // Relies on each list's RenderTransform being a TranslateTransform, as SetBounds also
            // does.
            Storyboard.SetTargetProperty(animation, "(UIElement.RenderTransform).(TranslateTransform.X)");
            return animation;
        }

        private void AnimateViews(BookmarkCollection bookmarks,
            BookmarksListView exitingView, DoubleAnimation exitingAnimation,
            BookmarksListView enteringView, DoubleAnimation enteringAnimation,
            int direction)
        {
            // Clears the highlight of the list being left, so returning to it later shows no stale
            // teal row.
            exitingView.HighlightBookmark(null);

            // With a 683-wide popup and direction -1 from GoNext, the leaving list moves from 0 to
            // -683 and the entering one from 683 to 0, so content slides left; GoBack's +1 mirrors
            // this.
            var width = this.mHostPopup.Width;
            exitingView.Visibility = Visibility.Visible;
            enteringView.Visibility = Visibility.Visible;
            enteringView.Bookmarks = bookmarks;
            exitingAnimation.From = 0;
            exitingAnimation.To = width * direction;
            enteringAnimation.From = width * direction * -1;
            enteringAnimation.To = 0;
            // One storyboard drives both animations so the two lists move in step.
            this.mStoryboard.Begin();
        }

        private void GoTo(BookmarkCollection bookmarks, int direction)
        {
            if (this.mIsView1Active)
            {
                AnimateViews(bookmarks, BookmarksList1, mAnimation1, BookmarksList2, mAnimation2, direction);
            }
            else
            {
                AnimateViews(bookmarks, BookmarksList2, mAnimation2, BookmarksList1, mAnimation1, direction);
            }
            // The flag flips as soon as the slide starts, so a second call before it ends treats
            // the other list as the one leaving.
            this.mIsView1Active = !this.mIsView1Active;
        }

        public void GoBack(BookmarkCollection bookmarks)
        {
            GoTo(bookmarks, 1);
        }

        public void GoNext(BookmarkCollection bookmarks)
        {
            GoTo(bookmarks, -1);
        }

        private void SetBounds()
        {
            double x = 0;
            double y = 0;
            double width = Window.Current.Bounds.Width;
            double height = Window.Current.Bounds.Height;
            // Landscape windows give the panel the right half and portrait ones the bottom half;
            // for a 1366 by 768 window, x becomes 683 and the panel is 683 by 768.
            if (width > Window.Current.Bounds.Height)
            {
                x = width / 2;
                width /= 2;
            }
            else
            {
                y = Window.Current.Bounds.Height / 2;
                height /= 2;
            }
            // Clipping the grid to the panel size hides whichever list sits at X equal to width.
            var geometry = new RectangleGeometry();
            geometry.Rect = new Windows.Foundation.Rect(0, 0, width, height);
            this.BookmarksListGrid.Clip = geometry;
            this.Width = this.mHostPopup.Width = width;
            this.Height = this.mHostPopup.Height = height;

            this.mHostPopup.SetValue(Canvas.LeftProperty, x);
            this.mHostPopup.SetValue(Canvas.TopProperty, y);

            // Keeps the on-screen list at 0 and the other just outside to the right, so a resize
            // does not expose it.
            var list1X = 0.0;
            var list2X = width;
            if (!this.mIsView1Active)
            {
                list1X = width;
                list2X = 0;
            }
            (this.BookmarksList1.RenderTransform as TranslateTransform).X = list1X;
            (this.BookmarksList2.RenderTransform as TranslateTransform).X = list2X;
        }

        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            SetBounds();
        }
    }
}
