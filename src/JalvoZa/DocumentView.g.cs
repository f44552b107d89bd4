namespace JalvoZa
{
    partial class DocumentView : global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ListView ContinuousPageView;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.FlipView SinglePageView;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///JalvoZa/DocumentView.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.ContinuousPageView = (global::Windows.UI.Xaml.Controls.ListView)this.FindName("ContinuousPageView");
            this.SinglePageView = (global::Windows.UI.Xaml.Controls.FlipView)this.FindName("SinglePageView");

            this.Loaded += this.OnLoaded;
            this.Unloaded += this.OnUnloaded;
            this.ContinuousPageView.Loaded += this.ContinuousPageView_Loaded;
            this.ContinuousPageView.PointerPressed += this.ContinuousPageView_PointerPressed;
            this.SinglePageView.SelectionChanged += this.SinglePageView_SelectionChanged;
            this.SinglePageView.Loaded += this.SinglePageView_Loaded;
            this.SinglePageView.PointerPressed += this.SinglePageView_PointerPressed;
            // TextGrabber_ViewChanged sits on the ScrollViewer of each FlipView item; it is hooked
            // when the item's viewer is realized (SinglePageView_LayoutUpdated).
        }

        /// <summary>
        /// Connect
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Connect(int connectionId, object target)
        {
            this._contentLoaded = true;
        }
    }
}
