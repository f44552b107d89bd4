namespace HomeScreen
{
    partial class Help
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Button mHowToButton;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Button mWhatsNewButton;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Button mShareFeedbackButton;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private bool _contentLoaded;

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///HomeScreen/Help.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.mHowToButton = (global::Windows.UI.Xaml.Controls.Button)this.FindName("mHowToButton");
            this.mWhatsNewButton = (global::Windows.UI.Xaml.Controls.Button)this.FindName("mWhatsNewButton");
            this.mShareFeedbackButton = (global::Windows.UI.Xaml.Controls.Button)this.FindName("mShareFeedbackButton");

            this.mHowToButton.Click += this.OnHowToClick;
            this.mWhatsNewButton.Click += this.OnWhatsNewClick;
            this.mShareFeedbackButton.Click += this.OnShareFeedbackClick;
        }
    }
}
