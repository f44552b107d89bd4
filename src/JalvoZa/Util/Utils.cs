using System;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Globalization.DateTimeFormatting;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace JalvoZa
{
    /// <summary>
    /// Shared by the home screen, the controls and analytics: yes/no and error dialogs,
    /// the current page's app bar, element bounds, dates and file size ranges. (The other members
    /// of this class sit in its other part.)
    /// </summary>
    public static partial class Utils
    {
        /// <summary>
        /// Shows the exception's message in a dialog. Only a LocalizedException found in the
        /// exception or its inner exceptions carries text meant for the user; anything else shows
        /// the generic error text. A null title gives the error title.
        /// </summary>
        public static async Task ShowExceptionMessageDialogAsync(this Exception ex, string title = null)
        {
            string message = GetLocalizedMessage(ex) ?? LocalizedStrings.IDS_ERR_GENERIC_ERROR;
            await ShowMessageDialogAsync(title ?? LocalizedStrings.IDS_ERROR_TITLE_STR, message);
        }

        private static string GetLocalizedMessage(Exception ex)
        {
            while (ex != null)
            {
                if (ex is Adobe.Utils.LocalizedException)
                {
                    return ex.Message;
                }
                var aggregate = ex as AggregateException;
                ex = (aggregate != null && aggregate.InnerExceptions.Count > 0) ? aggregate.InnerExceptions[0] : ex.InnerException;
            }
            return null;
        }

        /// <summary>
        /// True when OK is chosen; Cancel and Escape give false.
        /// </summary>
        public static async Task<bool> ShowOkCancelAsync(this string title, string message)
        {
            var cmd = await ShowMessageDialogAsync(title, message,
                new UICommand(LocalizedStrings.IDS_OK_STR, null, 0),
                new UICommand(LocalizedStrings.IDS_CANCEL_STR, null, 1));
            return cmd != null && (int)cmd.Id == 0;
        }

        /// <summary>
        /// True when Yes is chosen; No and Escape give false.
        /// </summary>
        public static async Task<bool> ShowYesNoAsync(string title, string message)
        {
            var cmd = await ShowMessageDialogAsync(title, message,
                new UICommand(LocalizedStrings.IDS_YES_STR, null, 0),
                new UICommand(LocalizedStrings.IDS_NO_STR, null, 1));
            return cmd != null && (int)cmd.Id == 0;
        }

        /// <summary>
        /// The bottom app bar of the page shown in the window's frame, or null.
        /// </summary>
        public static AppBar GetAppBar()
        {
            var frame = Window.Current.Content as Frame;
            var page = (frame != null) ? frame.Content as Page : null;
            return (page != null) ? page.BottomAppBar : null;
        }

        /// <summary>
        /// The element's bounds in window coordinates.
        /// </summary>
        public static Rect GetElementRect(FrameworkElement element)
        {
            var transform = element.TransformToVisual(null);
            return transform.TransformBounds(new Rect(0, 0, element.ActualWidth, element.ActualHeight));
        }

        /// <summary>
        /// The local date and time in the user's short formats.
        /// </summary>
        public static string FormatDate(DateTimeOffset date)
        {
            var local = date.ToLocalTime();
            return new DateTimeFormatter("shortdate").Format(local) + " " + new DateTimeFormatter("shorttime").Format(local);
        }

        /// <summary>
        /// Coarse size range reported instead of the exact size: "0-1MB" for sizes below 1 MB,
        /// then "1-5MB", "5-10MB", "10-25MB", "25-50MB", "50-100MB" and "100MB+". Each range
        /// includes its lower bound.
        /// </summary>
        public static string GetFileSizeRangeStrForAnalytics(ulong bytes)
        {
            const ulong MB = 1024 * 1024;
            ulong[] limits = { 1, 5, 10, 25, 50, 100 };
            ulong lower = 0;
            foreach (var limit in limits)
            {
                if (bytes < limit * MB)
                {
                    return string.Format("{0}-{1}MB", lower, limit);
                }
                lower = limit;
            }
            return string.Format("{0}MB+", lower);
        }
    }
}
