namespace JalvoZa.Controls
{
    partial class BookmarksPanel
    {
        private global::Windows.UI.Xaml.Controls.Image BookmarkImage;
        private global::Windows.UI.Xaml.Controls.TextBlock BookmarksHeaderText;
        private global::Windows.UI.Xaml.Controls.Grid BookmarksListGrid;
        private global::JalvoZa.Controls.BookmarksListView BookmarksList1;
        private global::JalvoZa.Controls.BookmarksListView BookmarksList2;
        private bool _contentLoaded;

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///JalvoZa/Controls/BookmarksPanel.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.BookmarkImage = (global::Windows.UI.Xaml.Controls.Image)this.FindName("BookmarkImage");
            this.BookmarksHeaderText = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("BookmarksHeaderText");
            this.BookmarksListGrid = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("BookmarksListGrid");
            this.BookmarksList1 = (global::JalvoZa.Controls.BookmarksListView)this.FindName("BookmarksList1");
            this.BookmarksList2 = (global::JalvoZa.Controls.BookmarksListView)this.FindName("BookmarksList2");
        }
    }
}
