namespace JalvoZa.Controls
{
    partial class ExternalLauncher
    {
        private global::JalvoZa.InProgressPanel mIndeterminate;
        private global::JalvoZa.Controls.FileProgressView mDownloadView;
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
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///JalvoZa/Controls/ExternalLauncher.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            this.mIndeterminate = (global::JalvoZa.InProgressPanel)this.FindName("mIndeterminate");
            this.mDownloadView = (global::JalvoZa.Controls.FileProgressView)this.FindName("mDownloadView");
        }
    }
}
