/*
 * Builds one reply row in code: the author and date share the first row, and the reply text,
 * wrapping and selectable, fills the second row across both columns.
 */
using Windows.UI;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace JalvoZa.Comments
{
    /// <summary>
    /// One reply under a note: author and date on the first line, the reply text below.
    /// </summary>
    public sealed class ReplyItem : Grid
    {
        /// <summary>
        /// A null author, date or content shows as empty text.
        /// </summary>
        public ReplyItem(string author, string date, string content)
        {
            // Margins of 4 above and below space out replies that sit next to each other.
            this.Margin = new Thickness(0, 4, 0, 4);
            this.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            this.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            // The star column gets whatever width the date's auto column leaves, so a long author
            // name is cut with an ellipsis while the date keeps its full width.
            this.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            this.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var authorText = new TextBlock
            {
                Text = author ?? "",
                FontWeight = FontWeights.SemiBold,
                Foreground = new SolidColorBrush(Colors.Black),
                TextTrimming = TextTrimming.CharacterEllipsis
            };
            this.Children.Add(authorText);

            var dateText = new TextBlock
            {
                Text = date ?? "",
                Foreground = new SolidColorBrush(Colors.Gray),
                Margin = new Thickness(8, 0, 0, 0)
            };
            Grid.SetColumn(dateText, 1);
            this.Children.Add(dateText);

            var contentText = new TextBlock
            {
                Text = content ?? "",
                TextWrapping = TextWrapping.Wrap,
                Foreground = new SolidColorBrush(Colors.Black),
                IsTextSelectionEnabled = true
            };
            Grid.SetRow(contentText, 1);
            // Spanning both columns gives the reply text the full width, not just the author's
            // column.
            Grid.SetColumnSpan(contentText, 2);
            this.Children.Add(contentText);
        }
    }
}
