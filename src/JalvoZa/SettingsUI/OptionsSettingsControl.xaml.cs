/*
 * Settings panel for three user options: the author name, the cache folder location and consent to
 * analytics tracking. The constructor sets the localized labels and shows the stored consent.
 * OnLoaded fills in the author name and the cache choice once the control is loaded. User edits go
 * back through the event handlers: losing focus saves a changed name, a checked radio button moves
 * the cache, and consent changes go to the analytics singleton, all run through SafeCall.Invoke.
 */
using JalvoZa.Analytics;
using JalvoZa.Util;
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;

namespace JalvoZa.SettingsUI
{
    public sealed partial class OptionsSettingsControl : UserControl
    {
        /// <summary>
        /// Name shown at load time, either stored or the OS display name. LostFocus compares the
        /// edited text against it so that an unchanged name is not written back.
        /// </summary>
        private string mPreviousAuthorName;

        public OptionsSettingsControl()
        {
            InitializeComponent();
            internalCache.Content = LocalizedStrings.IDS_CACHE_LOCATION_INTERNAL;
            sdcardCache.Content = LocalizedStrings.IDS_CACHE_LOCATION_SDCARD;
            AuthorName.Header = LocalizedStrings.IDS_AUTHOR_SETTING_TITLE;
            OptInBox.Content = LocalizedStrings.IDS_ANALYTICS_ALLOW_TRACKING_STR;
            // The stored choice is shown with the handler detached, so opening the settings
            // changes and sends nothing.
            OptInBox.Checked -= OnOptInBoxChecked;
            OptInBox.IsChecked = ARAnalytics.Instance.OptedIn;
            OptInBox.Checked += OnOptInBoxChecked;
            Loaded += OnLoaded;
        }

        /// <summary>
        /// The title is looked up from the resource by key on every read; nothing is cached.
        /// </summary>
        public static string CacheLocationTitle { get { return MessageUtils.ConnectorNameStringFromResource("IDS_CACHE_LOCATION_TITLE"); } }

        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            await SafeCall.Invoke( async () => {
                string authorName;
                // If the user never set a name, the OS display name is shown as a default. It is
                // saved only if the trimmed field later differs from it.
                if (ARComponentDll.LocalSettings.AuthorNameIsSet)
                {
                    authorName = ARComponentDll.LocalSettings.AuthorName;
                }
                else
                {
                    authorName = await Windows.System.UserProfile.UserInformation.GetDisplayNameAsync();
                }
                if (!string.IsNullOrEmpty(authorName))
                {
                    AuthorName.Text = authorName;
                }
                mPreviousAuthorName = authorName;

                // Enable SD card elements if it is available
                if (await WelroFen.Cache.CacheFolder.IsSDCardAvailable())
                {
                    cacheLocation.Visibility = Visibility.Visible;

                    // Update cache location selection
                    if (WelroFen.Cache.CacheFolder.Instance.CacheLocation == WelroFen.Cache.CacheFolder.Location.kSDCard)
                    {
                        sdcardCache.IsChecked = true;
                    }
                    else
                    {
                        internalCache.IsChecked = true;
                    }
                }
                else
                {
                    cacheLocation.Visibility = Visibility.Collapsed;
                    internalCache.IsChecked = true;
                }

                return;
            });
        }

        private async void OnOptInBoxChecked(object sender, RoutedEventArgs e)
        {
            await SafeCall.Invoke(async () =>
            {
                // Checked maps to accepted here and unchecked maps to declined below, so the
                // analytics state follows the box.
                await ARAnalytics.Instance.UpdateOptInFromSettings(OptinOptions.OPTIN_ACCEPTED);
            });
        }

        private async void OnOptInBoxUnchecked(object sender, RoutedEventArgs e)
        {
            await SafeCall.Invoke(async () =>
            {
                await ARAnalytics.Instance.UpdateOptInFromSettings(OptinOptions.OPTIN_DECLINED);
            });
        }

        async void AuthorNameTextBox_KeyUp(object sender, KeyRoutedEventArgs e)
        {
            await SafeCall.Invoke(() =>
            {
                // Enter closes the settings only when this control's direct parent is an ARFlyout.
                // Other keys, or any other parent, do nothing.
                if (e.Key == Windows.System.VirtualKey.Enter)
                {
                    // User hit ENTER - close the flyout
                    var fo = Parent as Controls.ARFlyout;
                    if (fo != null) fo.IsOpen = false;
                }
            });
        }

        /// <summary>
        /// Handle clicking out of the name text field.
        /// If value changed, save the new author name to local settings.
        /// </summary>
        async void AuthorNameTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            await SafeCall.Invoke(() =>
            {
                // The trimmed text is what gets compared and saved. For example, a stored "Ann"
                // with the field reading "Ann " trims to "Ann", so nothing is written.
                string text = AuthorName.Text.Trim();
                if (text != mPreviousAuthorName)
                {
                    // Save new author name to local settings
                    ARComponentDll.LocalSettings.AuthorName = text;
                }
            });
        }

        /// <summary>
        /// Handle cache folder location radio buttons being checked
        /// </summary>
        async void CacheLocationChecked(object sender, RoutedEventArgs e)
        {
            await SafeCall.Invoke(() =>
            {
                // The sender tells which radio button fired. A sender that is neither button
                // selects kNone.
                if (sender == sdcardCache)
                {
                    // The returned task is not awaited, so this handler returns before the
                    // location change has finished.
                    WelroFen.Cache.CacheFolder.Instance.SetCacheLocationAsync(WelroFen.Cache.CacheFolder.Location.kSDCard);
                }
                else if (sender == internalCache)
                {
                    WelroFen.Cache.CacheFolder.Instance.SetCacheLocationAsync(WelroFen.Cache.CacheFolder.Location.kPhoneStorage);
                }
                else
                {
                    WelroFen.Cache.CacheFolder.Instance.SetCacheLocationAsync(WelroFen.Cache.CacheFolder.Location.kNone);
                }
            });
        }
    }


}
