namespace HomeScreen
{
    partial class MyAccount
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid mRoot;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Button mStorageButton;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Button mExportPDFButton;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Button mPDFPackButton;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::HomeScreen.Account mAccountInfo;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::HomeScreen.SubscribeEnabledConverter SubscribeEnabled;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///HomeScreen/MyAccount.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.mRoot = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("mRoot");
            this.mStorageButton = (global::Windows.UI.Xaml.Controls.Button)this.FindName("mStorageButton");
            this.mExportPDFButton = (global::Windows.UI.Xaml.Controls.Button)this.FindName("mExportPDFButton");
            this.mPDFPackButton = (global::Windows.UI.Xaml.Controls.Button)this.FindName("mPDFPackButton");
            this.mAccountInfo = (global::HomeScreen.Account)this.Resources["mAccountInfo"];
            this.SubscribeEnabled = (global::HomeScreen.SubscribeEnabledConverter)this.Resources["SubscribeEnabled"];

            this.mStorageButton.Click += this.OnStorageClick;
            this.mExportPDFButton.Click += this.OnExportPDFClick;
            this.mPDFPackButton.Click += this.OnAcrobatBasicClick;
        }
    }
}
