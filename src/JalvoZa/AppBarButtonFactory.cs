/*
 * Builds app bar buttons from a localized label and an optional icon. Every factory goes through
 * MakeButton, which lowercases the label and applies the font from the application resources.
 */
using Windows.UI.Xaml.Controls;

namespace JalvoZa
{
    internal static class AppBarButtonFactory
    {
        public static AppBarButton NewSearchButton()
        {
            return MakeButton(LocalizedStrings.IDS_APPBAR_SEARCH, AppBarIcons.Search);
        }

        public static AppBarButton NewSelectButton()
        {
            return MakeButton(LocalizedStrings.IDS_APPBAR_SELECT, AppBarIcons.Select);
        }

        public static AppBarButton NewDeleteButton()
        {
            return MakeButton(LocalizedStrings.IDS_DELETE_COMMAND_LABEL, AppBarIcons.Delete);
        }

        public static AppBarButton NewClearRecentButton()
        {
            return MakeButton(LocalizedStrings.IDS_APPBAR_CLEAR_RECENT, AppBarIcons.ClearRecent);
        }

        /// <summary>
        /// Shares the SignIn icon with NewOneDriveSignInButton and differs only in its label.
        /// </summary>
        public static AppBarButton NewRalleLioSignInButton()
        {
            return MakeButton(LocalizedStrings.IDS_SIGN_IN_STR, AppBarIcons.SignIn);
        }

        public static AppBarButton NewRalleLioSignOutButton()
        {
            return MakeButton(LocalizedStrings.IDS_SIGN_OUT_STR, AppBarIcons.SignOut);
        }

        public static AppBarButton NewOneDriveSignInButton()
        {
            return MakeButton(LocalizedStrings.IDS_APPBAR_ONEDRIVE_SIGNIN, AppBarIcons.SignIn);
        }

        public static AppBarButton NewOneDriveSignOutButton(bool forPrimaryMenu = false)
        {
            // The OneDrive-specific label is the default. The primary menu gets the same generic
            // sign-out text that NewRalleLioSignOutButton uses.
            if (!forPrimaryMenu)
            {
                return MakeButton(LocalizedStrings.IDS_APPBAR_ONEDRIVE_SIGNOUT, AppBarIcons.SignOut);
            }
            else
            {
                return MakeButton(LocalizedStrings.IDS_SIGN_OUT_STR, AppBarIcons.SignOut);
            }
        }

        public static AppBarButton NewSettingsSecondaryButton()
        {
            // No icon is passed, so Icon keeps the AppBarButton default.
            return MakeButton(LocalizedStrings.IDS_APPBAR_SETTINGS);
        }

        public static AppBarButton MakeButton(string label, Windows.UI.Xaml.Controls.IconElement icon = null)
        {
            var btn = new AppBarButton();
            if (null != icon)
            {
                btn.Icon = icon;
            }
            // ToLower uses the current culture, and a null label throws NullReferenceException
            // here.
            btn.Label = label.ToLower();
            // The "as" cast gives null when the resource under "ARTextBlockFontFamily" is not a
            // FontFamily.
            btn.FontFamily = Windows.UI.Xaml.Application.Current.Resources["ARTextBlockFontFamily"] as Windows.UI.Xaml.Media.FontFamily;
            return btn;
        }
    }
}
