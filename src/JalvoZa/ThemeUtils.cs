/*
 * Reports a dark theme only outside the designer, when the application requested dark.
 */
using Windows.ApplicationModel;
using Windows.UI.Xaml;

namespace JalvoZa
{
	static class ThemeUtils
	{
		public static bool IsDarkTheme
		{
			get
			{
				return !DesignMode.DesignModeEnabled && Application.Current.RequestedTheme == ApplicationTheme.Dark;
			}
		}
	}
}
