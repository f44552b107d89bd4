namespace JalvoZa.Comments
{
    partial class AnnotationPopup
    {
        private global::Windows.UI.Xaml.Controls.Grid outer;
        private global::Windows.UI.Xaml.Controls.TextBlock author;
        private global::Windows.UI.Xaml.Controls.TextBlock date;
        private global::Windows.UI.Xaml.Controls.TextBox contentNoReplies;
        private global::Windows.UI.Xaml.Controls.Grid contentWithReplies;
        private global::Windows.UI.Xaml.Controls.TextBox content;
        private global::Windows.UI.Xaml.Controls.TextBlock replies;
        private global::Windows.UI.Xaml.Controls.Grid replyItems;
        private global::Windows.UI.Xaml.Controls.Button mSave;
        private global::Windows.UI.Xaml.Controls.Button mCancel;
        private global::Windows.UI.Xaml.Controls.Button mDelete;
        private global::Windows.UI.Xaml.Controls.Button mClose;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///JalvoZa/Comments/AnnotationPopup.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.outer = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("outer");
            this.author = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("author");
            this.date = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("date");
            this.contentNoReplies = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("contentNoReplies");
            this.contentWithReplies = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("contentWithReplies");
            this.content = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("content");
            this.replies = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("replies");
            this.replyItems = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("replyItems");
            this.mSave = (global::Windows.UI.Xaml.Controls.Button)this.FindName("mSave");
            this.mCancel = (global::Windows.UI.Xaml.Controls.Button)this.FindName("mCancel");
            this.mDelete = (global::Windows.UI.Xaml.Controls.Button)this.FindName("mDelete");
            this.mClose = (global::Windows.UI.Xaml.Controls.Button)this.FindName("mClose");
        }
    }
}
