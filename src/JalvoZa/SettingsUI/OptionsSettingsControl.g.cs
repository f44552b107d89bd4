namespace JalvoZa.SettingsUI
{
    partial class OptionsSettingsControl
    {
        private global::Windows.UI.Xaml.Controls.Grid cacheLocation;
        private global::Windows.UI.Xaml.Controls.RadioButton internalCache;
        private global::Windows.UI.Xaml.Controls.RadioButton sdcardCache;
        private global::Windows.UI.Xaml.Controls.TextBox AuthorName;
        private global::Windows.UI.Xaml.Controls.CheckBox OptInBox;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///JalvoZa/SettingsUI/OptionsSettingsControl.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.cacheLocation = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("cacheLocation");
            this.internalCache = (global::Windows.UI.Xaml.Controls.RadioButton)this.FindName("internalCache");
            this.sdcardCache = (global::Windows.UI.Xaml.Controls.RadioButton)this.FindName("sdcardCache");
            this.AuthorName = (global::Windows.UI.Xaml.Controls.TextBox)this.FindName("AuthorName");
            this.OptInBox = (global::Windows.UI.Xaml.Controls.CheckBox)this.FindName("OptInBox");

            this.internalCache.Checked += this.CacheLocationChecked;
            this.sdcardCache.Checked += this.CacheLocationChecked;
            this.AuthorName.KeyUp += this.AuthorNameTextBox_KeyUp;
            this.AuthorName.LostFocus += this.AuthorNameTextBox_LostFocus;
            this.OptInBox.Checked += this.OnOptInBoxChecked;
            this.OptInBox.Unchecked += this.OnOptInBoxUnchecked;
        }
    }
}
