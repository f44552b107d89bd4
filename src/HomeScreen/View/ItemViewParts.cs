using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;

namespace HomeScreen.View
{
    /// <summary>
    /// Pieces shared by the item views: an icon column and a column of text lines, each bound to a
    /// property of the item view model (the view's DataContext).
    /// </summary>
    internal static class ItemViewParts
    {
        public const double kIconSize = 48;

        /// <summary>
        /// Sets up the two columns and returns the text panel of the second one.
        /// </summary>
        public static StackPanel Layout(Grid view)
        {
            view.Margin = new Thickness(0, 4, 0, 4);
            view.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            view.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            var text = new StackPanel { Margin = new Thickness(12, 0, 0, 0), VerticalAlignment = VerticalAlignment.Center };
            Grid.SetColumn(text, 1);
            view.Children.Add(text);
            return text;
        }

        public static Image AddIcon(Grid view, string path)
        {
            var image = new Image { Width = kIconSize, Height = kIconSize, VerticalAlignment = VerticalAlignment.Top };
            image.SetBinding(Image.SourceProperty, new Binding { Path = new PropertyPath(path) });
            view.Children.Add(image);
            return image;
        }

        /// <summary>
        /// A small image over the bottom right corner of the icon.
        /// </summary>
        public static Image AddOverlay(Grid view, string path)
        {
            var image = new Image
            {
                Width = kIconSize / 2,
                Height = kIconSize / 2,
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Bottom,
            };
            image.SetBinding(Image.SourceProperty, new Binding { Path = new PropertyPath(path) });
            view.Children.Add(image);
            return image;
        }

        public static TextBlock AddText(Panel panel, string path, double fontSize)
        {
            var text = new TextBlock { FontSize = fontSize, TextTrimming = TextTrimming.CharacterEllipsis };
            text.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath(path), Converter = sTextConverter });
            panel.Children.Add(text);
            return text;
        }

        public static TextBlock AddName(Panel panel)
        {
            return AddText(panel, "FileName", 20);
        }

        /// <summary>
        /// Modified date and size on one line.
        /// </summary>
        public static StackPanel AddProperties(Panel panel)
        {
            var line = new StackPanel { Orientation = Orientation.Horizontal };
            AddText(line, "Modified", 14).Margin = new Thickness(0, 0, 12, 0);
            AddText(line, "Size", 14);
            panel.Children.Add(line);
            return line;
        }

        public static void BindVisibility(FrameworkElement element, string path)
        {
            element.SetBinding(UIElement.VisibilityProperty, new Binding { Path = new PropertyPath(path), Converter = sVisibilityConverter });
        }

        private static readonly IValueConverter sTextConverter = new PropertyTextConverter();
        private static readonly IValueConverter sVisibilityConverter = new JalvoZa.Common.BooleanToVisibilityConverter();

        /// <summary>
        /// Dates in the user's short format, sizes in KB; anything else as its text.
        /// </summary>
        private sealed class PropertyTextConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, string language)
            {
                if (value == null)
                    return "";
                if (value is DateTime)
                    return JalvoZa.Utils.FormatDate(new DateTimeOffset((DateTime)value));
                if (value is ulong)
                    return string.Format("{0:0.#} KB", (ulong)value / 1024.0);
                return value.ToString();
            }

            public object ConvertBack(object value, Type targetType, object parameter, string language)
            {
                throw new NotSupportedException();
            }
        }
    }
}
