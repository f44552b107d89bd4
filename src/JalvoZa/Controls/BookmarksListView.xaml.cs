/*
 * Shows one level of a bookmark tree as a clickable list and forwards navigation to the owning
 * BookmarksPanel. Assigning Bookmarks replaces the DataContext and shows the back controls only
 * when the collection has a Parent. Tapping a row highlights and runs it, while the next and back
 * buttons ask HostPanel to slide to the row's Children or to the Parent. The single highlighted
 * bookmark is kept in a field so its row can be recoloured before another is marked.
 */
namespace JalvoZa.Controls
{
    using ARComponentDll;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Data;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Navigation;

    public sealed partial class BookmarksListView : UserControl
    {
        /// <summary>
        /// Set by the panel after construction; the next and back clicks do nothing while it is
        /// null.
        /// </summary>
        public BookmarksPanel HostPanel;

        public BookmarksListView()
        {
            this.InitializeComponent();
        }
        public BookmarkCollection Bookmarks { get { return this.DataContext as BookmarkCollection; } set { SetDataContext(value); } }

        private Bookmark mHighlightedBookmark;

        /// <summary>
        /// Recolours the title of the row whose container matches the stored highlighted bookmark;
        /// a row the list has not realised has no container and is skipped.
        /// </summary>
        private void Highlight(Bookmark bookmark, SolidColorBrush color)
        {
            var item = this.mListView.ContainerFromItem(this.mHighlightedBookmark) as ListViewItem;
            if (item != null)
            {
                var panel = (item.ContentTemplateRoot) as Grid;
                var textBlock = panel.Children[0] as TextBlock;
                textBlock.Foreground = color;
            }
        }

        public void HighlightBookmark(Bookmark bookmark)
        {
            // The old row is reset to dark grey while the field still names it, then the field
            // moves to the new bookmark so the second call colours that row teal; passing null
            // only clears the highlight.
            if (this.mHighlightedBookmark != null)
            {
                Highlight(this.mHighlightedBookmark, new SolidColorBrush(Windows.UI.ColorHelper.FromArgb(255, 75, 75, 75)));
            }
            this.mHighlightedBookmark = bookmark;
            if (this.mHighlightedBookmark != null)
            {
                Highlight(this.mHighlightedBookmark, new SolidColorBrush(Windows.UI.Colors.Teal));
            }
        }

        private void ListView_ItemClick(object sender, ItemClickEventArgs e)
        {
            var bookmark = e.ClickedItem as Bookmark;
            HighlightBookmark(bookmark);

            if (bookmark != null)
            {
                bookmark.Execute();
            }
        }
        /// <summary>
        /// Keeps a visible next button as tall as its row's grid when the title's size changes.
        /// </summary>
        private void BookmarkTitle_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            var panel = (sender as TextBlock).Parent as Grid;
            var button = panel != null ? panel.FindName("NextButton") as Button : null;
            if (button != null && button.Visibility == Visibility.Visible)
            {
                button.Height = panel.ActualHeight;
            }
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            // The clicked element inherits the row's DataContext, which identifies whose Children
            // to open.
            var bookmark = (e.OriginalSource as FrameworkElement).DataContext as Bookmark;
            if (bookmark != null && this.HostPanel != null)
            {
                this.HostPanel.GoNext(bookmark.Children);
            }
        }

        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.HostPanel != null)
            {
                var bookmarks = this.DataContext as BookmarkCollection;
                this.HostPanel.GoBack(bookmarks.Parent);
            }
        }

        /// <summary>
        /// Top-level collections have no Parent, so the back button and label collapse; a null
        /// collection hides them too.
        /// </summary>
        private void SetDataContext(BookmarkCollection bookmarks)
        {
            this.DataContext = bookmarks;

            var visibility = (bookmarks == null || bookmarks.Parent == null) ? Visibility.Collapsed : Visibility.Visible;
            this.BackButton.Visibility = visibility;
            this.BackTextBlock.Visibility = visibility;
        }
    }
}
