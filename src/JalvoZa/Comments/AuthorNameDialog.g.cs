namespace JalvoZa.Comments
{
    partial class AuthorNameDialog
    {
        private global::Windows.UI.Xaml.Controls.Grid Outer;
        private global::Windows.UI.Xaml.Controls.Grid Inner;
        private global::Windows.UI.Xaml.Controls.TextBox AuthorField;
        private global::Windows.UI.Xaml.Controls.Button OK;
        private global::Windows.UI.Xaml.Controls.Button Skip;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///JalvoZa/Comments/AuthorNameDialog.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.Outer = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("Outer");
            this.Inner = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("Inner");
            this.AuthorField = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("AuthorField");
            this.OK = (global::Windows.UI.Xaml.Controls.Button)this.FindName("OK");
            this.Skip = (global::Windows.UI.Xaml.Controls.Button)this.FindName("Skip");
        }
    }
}
