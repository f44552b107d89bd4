namespace HomeScreen
{
    partial class PivotStartPage
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Pivot mPivot;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid Banner;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::HomeScreen.MyAccount mMyAccount;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::HomeScreen.Recent.RecentFilesPlaceView mRecent;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::HomeScreen.PlacesList mPlaces;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.AppBarButton mSettingsButton;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///HomeScreen/PivotStartPage.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.mPivot = (global::Windows.UI.Xaml.Controls.Pivot)this.FindName("mPivot");
            this.Banner = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("Banner");
            this.mMyAccount = (global::HomeScreen.MyAccount)this.FindName("mMyAccount");
            this.mRecent = (global::HomeScreen.Recent.RecentFilesPlaceView)this.FindName("mRecent");
            this.mPlaces = (global::HomeScreen.PlacesList)this.FindName("mPlaces");
            this.mSettingsButton = (global::Windows.UI.Xaml.Controls.AppBarButton)this.FindName("mSettingsButton");

            this.mPivot.SelectionChanged += this.OnPivotSectionChanged;
            this.mSettingsButton.Click += this.OnSettingsButtonClick;
        }
    }
}
