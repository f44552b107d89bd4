using System.Threading.Tasks;
using JalvoZa.Analytics;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace JalvoZa.Controls
{
    /// <summary>
    /// Asks whether the app may send usage data.
    /// </summary>
    public sealed class AnalyticsOptInDialog : UserControl
    {
        /// <summary>
        /// Private, so the dialog is only shown through Display.
        /// </summary>
        private AnalyticsOptInDialog()
        {
            var panel = new StackPanel { Margin = new Thickness(24, 12, 24, 12) };
            panel.Children.Add(new TextBlock
            {
                Text = LocalizedStrings.IDS_ANALYTICS_TITLE_STR,
                FontSize = 24,
                TextWrapping = TextWrapping.Wrap,
                Foreground = new SolidColorBrush(Colors.Black)
            });
            panel.Children.Add(new TextBlock
            {
                Text = LocalizedStrings.IDS_ANALYTICS_PREF_MESSAGE_STR,
                TextWrapping = TextWrapping.Wrap,
                Margin = new Thickness(0, 12, 0, 0),
                Foreground = new SolidColorBrush(Colors.Black)
            });
            this.Content = panel;
        }

        /// <summary>
        /// Shows the question. Allow answers ACCEPTED and the other button DECLINED; closing the
        /// dialog without a button leaves the choice UNSET, so the question comes back.
        /// </summary>
        public static async Task<OptinOptions> Display()
        {
            var dialog = new GenericDialog();
            var result = await dialog.ShowAsync(new AnalyticsOptInDialog(), LocalizedStrings.IDS_ALLOW_STR, LocalizedStrings.IDS_DONT_ALLOW_STR);
            switch (result)
            {
                case GenericDialogResult.Primary:
                    return OptinOptions.OPTIN_ACCEPTED;
                case GenericDialogResult.Secondary:
                    return OptinOptions.OPTIN_DECLINED;
                default:
                    return OptinOptions.OPTIN_UNSET;
            }
        }
    }
}
