using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Globalization.DateTimeFormatting;
using Windows.System;
using Windows.UI.Core;
using Windows.UI.Notifications;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace JalvoZa
{
    /// <summary>
    /// Shared code of the app's pages: dialogs and toasts, the keyboard state, the page's app bar,
    /// element bounds and the geometry of the document view, dates and file size ranges.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Shows the exception's message in a dialog. Only a LocalizedException found in the
        /// exception or its inner exceptions carries text meant for the user; anything else shows
        /// the generic error text. A null title gives the error title.
        /// </summary>
        public static async Task ShowExceptionMessageDialogAsync(this Exception ex, string title = null)
        {
            string message = Adobe.Utils.ExceptionUtils.GetDisplayMessage(ex);
            await ShowMessageDialogAsync(title ?? LocalizedStrings.IDS_ERROR_TITLE_STR, message);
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

        /// <summary>
        /// Shows a message with the given commands (an OK command when none is given) and returns
        /// the command chosen. The first command is the default and the last one answers Escape.
        /// </summary>
        public static async Task<IUICommand> ShowMessageDialogAsync(string title, string message, params IUICommand[] commands)
        {
            var dialog = new MessageDialog(message, title);
            if (commands == null || commands.Length == 0)
            {
                commands = new IUICommand[] { new UICommand(LocalizedStrings.IDS_OK_STR, null, 0) };
            }
            foreach (var command in commands)
            {
                dialog.Commands.Add(command);
            }
            dialog.DefaultCommandIndex = 0;
            dialog.CancelCommandIndex = (uint)(commands.Length - 1);
            return await dialog.ShowAsync();
        }

        /// <summary>
        /// Asks whether to save the changes before going on: id 0 saves, 1 discards them, 2
        /// cancels (also for Escape).
        /// </summary>
        public static Task<IUICommand> ShowSaveDialogAsync(string title, string message)
        {
            return ShowMessageDialogAsync(title, message,
                new UICommand(LocalizedStrings.IDS_YES_STR, null, 0),
                new UICommand(LocalizedStrings.IDS_NO_STR, null, 1),
                new UICommand(LocalizedStrings.IDS_CANCEL_STR, null, 2));
        }

        /// <summary>
        /// Offers Save As: id 0 starts it, 1 cancels.
        /// </summary>
        public static Task<IUICommand> ShowSaveAsDialogAsync(string title, string message)
        {
            return ShowMessageDialogAsync(title, message,
                new UICommand(LocalizedStrings.IDS_COMMAND_SAVE_AS, null, 0),
                new UICommand(LocalizedStrings.IDS_CANCEL_STR, null, 1));
        }

        /// <summary>
        /// Tells the user that the document could not be saved. The dialog is not waited for.
        /// </summary>
        public static void ShowFileSaveError()
        {
            var shown = ShowMessageDialogAsync(LocalizedStrings.IDS_ERROR_TITLE_STR, LocalizedStrings.IDS_ERR_FILE_SAVE_ERROR);
        }

        /// <summary>
        /// A toast with a title line and a message line.
        /// </summary>
        public static void ShowToastNotification(string title, string message)
        {
            var content = ToastNotificationManager.GetTemplateContent(ToastTemplateType.ToastText02);
            var texts = content.GetElementsByTagName("text");
            texts[0].AppendChild(content.CreateTextNode(title ?? string.Empty));
            texts[1].AppendChild(content.CreateTextNode(message ?? string.Empty));
            ToastNotificationManager.CreateToastNotifier().Show(new ToastNotification(content));
        }

        /// <summary>
        /// A document can be saved in place only to a file it may write: not a read-only file and
        /// not a temporary copy (those are saved with Save As).
        /// </summary>
        public static bool CanSaveDocument(ARComponentDll.Document document)
        {
            return !document.IsReadOnlyFile && !document.IsTemporaryFile;
        }

        /// <summary>
        /// Ctrl is down, and neither Shift nor Alt.
        /// </summary>
        public static bool IsOnlyControlKeyPressed()
        {
            return IsKeyDown(VirtualKey.Control) && !IsKeyDown(VirtualKey.Shift) && !IsKeyDown(VirtualKey.Menu);
        }

        /// <summary>
        /// Ctrl and Shift are down, and not Alt.
        /// </summary>
        public static bool AreControlAndShiftKeysPressed()
        {
            return IsKeyDown(VirtualKey.Control) && IsKeyDown(VirtualKey.Shift) && !IsKeyDown(VirtualKey.Menu);
        }

        private static bool IsKeyDown(VirtualKey key)
        {
            var state = CoreWindow.GetForCurrentThread().GetKeyState(key);
            return (state & CoreVirtualKeyStates.Down) == CoreVirtualKeyStates.Down;
        }

        /// <summary>
        /// Sets the visibility of the current page's bottom app bar (a null value leaves it as
        /// it is) and returns the one it had; null when the page has no app bar.
        /// </summary>
        public static Visibility? ChangeAppBarVisibility(Visibility? visibility)
        {
            var appBar = GetAppBar();
            if (appBar == null)
            {
                return null;
            }

            Visibility previous = appBar.Visibility;
            if (visibility.HasValue)
            {
                appBar.Visibility = visibility.Value;
            }
            return previous;
        }

        /// <summary>
        /// The item containers of the list that are realized now, in the order of their items.
        /// </summary>
        public static List<ListViewItem> GetListViewItems(ListView listView)
        {
            var items = new List<ListViewItem>();
            var panel = listView.ItemsPanelRoot;
            if (panel != null)
            {
                items.AddRange(panel.Children.OfType<ListViewItem>());
                items.Sort((a, b) => listView.IndexFromContainer(a).CompareTo(listView.IndexFromContainer(b)));
            }
            return items;
        }

        /// <summary>
        /// The part of element that lies inside container's bounds, in element's own coordinates;
        /// Rect.Empty when none of it does.
        /// </summary>
        public static Rect GetElementIntersection(FrameworkElement container, FrameworkElement element)
        {
            Rect elementBounds = element.TransformToVisual(container).TransformBounds(new Rect(0, 0, element.ActualWidth, element.ActualHeight));
            Rect visible = new Rect(0, 0, container.ActualWidth, container.ActualHeight);
            visible.Intersect(elementBounds);
            if (visible.IsEmpty)
            {
                return Rect.Empty;
            }
            return container.TransformToVisual(element).TransformBounds(visible);
        }
    }
}
