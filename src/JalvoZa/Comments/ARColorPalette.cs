/*
 * Builds a popup grid of colour swatches and reports which one is tapped. Instance creates a
 * single palette on first use and reuses it. Each Display call clears and rebuilds the swatches
 * from GetPaletteColors, sizes the popup from the colour count and returns the task from
 * PickerPopup.Show. Each swatch's Click hands its own colour to Pick on that same popup. Because
 * there is only one palette, a second Display replaces the swatches of the first.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace JalvoZa.Comments
{
    /// <summary>
    /// Colour picker shown near a point: the standard comment colours, then any extra colours the
    /// engine asks for. The current colour is framed.
    /// </summary>
    public sealed class ARColorPalette : UserControl
    {
        /// <summary>
        /// The most swatches on one row; Display also uses it to work out the row count and the
        /// width.
        /// </summary>
        private const int kColumns = 4;
        private const double kSwatchSize = 48;
        private const double kSwatchMargin = 4;
        private const double kHintBorder = 3;

        /// <summary>
        /// The standard colours with the resource IDs of their names.
        /// </summary>
        private static readonly KeyValuePair<Color, string>[] sStandardColors =
        {
            new KeyValuePair<Color, string>(Color.FromArgb(0xFF, 0xFF, 0xE6, 0x00), "IDS_YELLOW_COLOR_COMMAND_LABEL"),
            new KeyValuePair<Color, string>(Color.FromArgb(0xFF, 0x36, 0xC1, 0x3C), "IDS_GREEN_COLOR_COMMAND_LABEL"),
            new KeyValuePair<Color, string>(Color.FromArgb(0xFF, 0x25, 0x7E, 0xF0), "IDS_BLUE_COLOR_COMMAND_LABEL"),
            new KeyValuePair<Color, string>(Color.FromArgb(0xFF, 0xF7, 0x8F, 0x1E), "IDS_ORANGE_COLOR_COMMAND_LABEL"),
            new KeyValuePair<Color, string>(Color.FromArgb(0xFF, 0xE5, 0x2B, 0x2B), "IDS_RED_COLOR_COMMAND_LABEL"),
            new KeyValuePair<Color, string>(Color.FromArgb(0xFF, 0x00, 0x00, 0x00), "IDS_BLACK_COLOR_COMMAND_LABEL"),
        };

        /// <summary>
        /// Created by the first read of Instance and kept from then on; no code here clears it.
        /// </summary>
        private static ARColorPalette sInstance;

        public static ARColorPalette Instance
        {
            get
            {
                if (sInstance == null)
                {
                    sInstance = new ARColorPalette();
                }
                return sInstance;
            }
        }

        private readonly VariableSizedWrapGrid mSwatches;
        /// <summary>
        /// The result type is object rather than Color, so the task can end with either a boxed
        /// Color or null.
        /// </summary>
        private readonly PickerPopup<object> mPopup;

        private ARColorPalette()
        {
            mSwatches = new VariableSizedWrapGrid
            {
                Orientation = Orientation.Horizontal,
                MaximumRowsOrColumns = kColumns,
                ItemWidth = kSwatchSize + 2 * kSwatchMargin,
                ItemHeight = kSwatchSize + 2 * kSwatchMargin
            };
            this.Content = mSwatches;
            mPopup = new PickerPopup<object>(this);
        }

        /// <summary>
        /// Shows the palette near the point. Ends with the picked Color boxed, or null when the
        /// palette is dismissed.
        /// </summary>
        public Task<object> Display(Color? hintDefault, Color[] include, Point at)
        {
            var colors = GetPaletteColors(include);
            mSwatches.Children.Clear();
            foreach (var color in colors)
            {
                // Only an exact match is framed: Color equality compares alpha as well as red,
                // green and blue, so a hint that differs only in alpha frames no swatch.
                mSwatches.Children.Add(MakeSwatch(color, hintDefault.HasValue && hintDefault.Value == color));
            }

            // Rounds the row count up. For example, six standard colours plus two new ones give 8,
            // so rows is (8 + 3) / 4 = 2 and columns is 4; each cell is 48 + 2 × 4 = 56, so the
            // size is 4 × 56 + 10 = 234 by 2 × 56 + 10 = 122.
            int rows = (colors.Count + kColumns - 1) / kColumns;
            int columns = Math.Min(colors.Count, kColumns);
            var size = new Size(columns * mSwatches.ItemWidth + 10, rows * mSwatches.ItemHeight + 10);
            // The third argument is null here, whereas AROpacityPicker passes its hint value.
            return mPopup.Show(at, size, null);
        }

        /// <summary>
        /// The standard colours followed by each included colour that is not already there.
        /// </summary>
        internal static IList<Color> GetPaletteColors(Color[] include)
        {
            var colors = new List<Color>();
            foreach (var standard in sStandardColors)
            {
                colors.Add(standard.Key);
            }
            // A null or empty include leaves only the six standard colours.
            if (include != null)
            {
                foreach (var color in include)
                {
                    // Checks against the growing list, so repeats inside include are dropped too:
                    // include {black, C, C} adds only C, for seven colours in all, and the
                    // first-seen order is kept.
                    if (!colors.Contains(color))
                    {
                        colors.Add(color);
                    }
                }
            }
            return colors;
        }

        private Button MakeSwatch(Color color, bool isHint)
        {
            // The thicker border of the hint swatch is the frame the class summary mentions.
            var swatch = new Button
            {
                Width = kSwatchSize,
                Height = kSwatchSize,
                MinWidth = 0,
                MinHeight = 0,
                Margin = new Thickness(kSwatchMargin),
                Padding = new Thickness(0),
                Background = new SolidColorBrush(color),
                BorderBrush = new SolidColorBrush(Colors.Gray),
                BorderThickness = new Thickness(isHint ? kHintBorder : 1)
            };
            var nameId = NameOf(color);
            // Only standard colours get an accessible name; an included colour is left without
            // one.
            if (nameId != null)
            {
                AutomationProperties.SetName(swatch, App.LocalizedResource.GetString(nameId));
            }
            // The lambda captures this swatch's own colour, so each button picks its own.
            swatch.Click += (sender, e) => mPopup.Pick(color);
            return swatch;
        }

        private static string NameOf(Color color)
        {
            // Returns the first standard entry equal to the colour, or null when the colour is not
            // standard.
            foreach (var standard in sStandardColors)
            {
                if (standard.Key == color)
                {
                    return standard.Value;
                }
            }
            return null;
        }
    }
}
