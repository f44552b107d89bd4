namespace JalvoZa.SettingsUI
{
    partial class SettingsPage
    {
        private global::Windows.UI.Xaml.Controls.TextBlock TitleText;
        private global::JalvoZa.SettingsUI.OptionsSettingsControl Options;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///JalvoZa/SettingsUI/SettingsPage.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.TitleText = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("TitleText");
            this.Options = (global::JalvoZa.SettingsUI.OptionsSettingsControl)this.FindName("Options");
        }
    }
}
