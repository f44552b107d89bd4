namespace JalvoZa
{
    partial class PasswordDialogLayout
    {
        private global::Windows.UI.Xaml.Controls.TextBlock TitleText;
        private global::Windows.UI.Xaml.Controls.TextBlock FileNameText;
        private global::Windows.UI.Xaml.Controls.TextBlock InvalidPasswordText;
        private global::Windows.UI.Xaml.Controls.PasswordBox PasswordField;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///JalvoZa/Common/PasswordDialogLayout.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.TitleText = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("TitleText");
            this.FileNameText = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("FileNameText");
            this.InvalidPasswordText = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("InvalidPasswordText");
            this.PasswordField = (global::Windows.UI.Xaml.Controls.PasswordBox)this.FindName("PasswordField");
        }
    }
}
