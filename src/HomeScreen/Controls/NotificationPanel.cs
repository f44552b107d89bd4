/*
 * Builds the whole report once, in the constructor, as wrapped text lines stacked in order: the
 * header, then each non-empty section under its heading, then a horizontal row with the two
 * buttons. Since FilesConverter's lists are read only here, later changes to them show only in a
 * new panel.
 */
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using JalvoZa;
using JalvoZa.Wp8Conversion;

namespace HomeScreen.Controls
{
    /// <summary>
    /// Report of the data migration: the files that could not be moved and the files that were
    /// renamed, as FilesConverter recorded them. OK closes the report; Clear also forgets it, so it
    /// is not shown again. Either raises Cleared.
    /// </summary>
    public sealed class NotificationPanel : StackPanel
    {
        public delegate void ClearedDelegate(NotificationPanel sender);

        public event ClearedDelegate Cleared;

        public NotificationPanel()
        {
            AddLine(LocalizedStrings.IDS_MIGRATION_REPORT_HEADER);

            // A section with no entries is left out entirely, heading included.
            IList<string> unmovedFiles = FilesConverter.GetUnmovedFiles();
            if (unmovedFiles.Count > 0)
            {
                AddLine(LocalizedStrings.IDS_MIGRATION_UNMOVED_SECTION_HEADER);
                foreach (var name in unmovedFiles)
                    AddLine(name);
            }

            IList<RenamedFile> renamedFiles = FilesConverter.GetRenamedFiles();
            if (renamedFiles.Count > 0)
            {
                AddLine(LocalizedStrings.IDS_MIGRATION_RENAMED_SECTION_HEADER);
                // The original name is the format's first argument and the new name its second.
                foreach (var file in renamedFiles)
                    AddLine(string.Format(LocalizedStrings.IDS_MIGRATION_RENAMED_LINE_ITEM_FORMAT_MSG, file.OriginalName, file.NewName));
            }

            var buttons = new StackPanel { Orientation = Orientation.Horizontal };
            var okButton = new Button { Content = LocalizedStrings.IDS_MIGRATION_PANEL_OK_BUTTON_TEXT };
            okButton.Click += OnOkClick;
            buttons.Children.Add(okButton);
            var clearButton = new Button { Content = LocalizedStrings.IDS_MIGRATION_PANEL_CLEAR_BUTTON_TEXT };
            clearButton.Click += OnClearClick;
            buttons.Children.Add(clearButton);
            Children.Add(buttons);
        }

        private void AddLine(string text)
        {
            Children.Add(new TextBlock { Text = text, TextWrapping = TextWrapping.Wrap });
        }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            // OK leaves both stored lists in place, so a later panel shows the same report.
            RaiseCleared();
        }

        private void OnClearClick(object sender, RoutedEventArgs e)
        {
            // Both lists are cleared before Cleared is raised, so a handler that reads
            // FilesConverter sees them empty.
            FilesConverter.ClearUnmovedFiles();
            FilesConverter.ClearRenamedFiles();
            RaiseCleared();
        }

        private void RaiseCleared()
        {
            // Copying to a local keeps a handler that unsubscribes between the check and the call
            // from causing a null call; with no subscribers nothing happens.
            var cleared = Cleared;
            if (cleared != null)
                cleared(this);
        }
    }
}
