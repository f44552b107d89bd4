using JalvoZa.Controls;

namespace JalvoZa.SettingsUI
{
    /// <summary>
    /// The settings page opened from the start page: the options (author name, cache location,
    /// analytics opt-in). The hardware back key leaves it.
    /// </summary>
    public sealed partial class SettingsPage : PlatformPage
    {
        public SettingsPage()
        {
            InitializeComponent();
            TitleText.Text = LocalizedStrings.IDS_SETTINGS_STR;
        }
    }
}
