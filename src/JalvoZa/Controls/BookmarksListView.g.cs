namespace JalvoZa.Controls
{
    partial class BookmarksListView
    {
        private global::Windows.UI.Xaml.Controls.Button BackButton;
        private global::Windows.UI.Xaml.Controls.TextBlock BackTextBlock;
        private global::Windows.UI.Xaml.Controls.ListView mListView;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///JalvoZa/Controls/BookmarksListView.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.BackButton = (global::Windows.UI.Xaml.Controls.Button)this.FindName("BackButton");
            this.BackTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("BackTextBlock");
            this.mListView = (global::Windows.UI.Xaml.Controls.ListView)this.FindName("mListView");

            this.BackButton.Click += this.BackButton_Click;
            this.mListView.ItemClick += this.ListView_ItemClick;
            this.mListView.ContainerContentChanging += this.ConnectItemTemplate;
        }

        /// <summary>
        /// Subscribes the handlers of the item template (the title's SizeChanged and the
        /// NextButton's Click) on each row as it is realized; a recycled row is not subscribed twice.
        /// </summary>
        private void ConnectItemTemplate(global::Windows.UI.Xaml.Controls.ListViewBase sender, global::Windows.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
        {
            var row = args.ItemContainer == null ? null : args.ItemContainer.ContentTemplateRoot as global::Windows.UI.Xaml.Controls.Grid;
            if (row == null)
                return;

            var title = row.Children[0] as global::Windows.UI.Xaml.Controls.TextBlock;
            title.SizeChanged -= this.BookmarkTitle_SizeChanged;
            title.SizeChanged += this.BookmarkTitle_SizeChanged;
            var next = row.Children[1] as global::Windows.UI.Xaml.Controls.Button;
            next.Click -= this.NextButton_Click;
            next.Click += this.NextButton_Click;
        }
    }
}
