/*
 * Shows a popup list of opacity rows and reports the one tapped. Instance builds a single picker
 * on first use and reuses it. Each DisplayAsync call clears and rebuilds the rows in the given
 * colour, bolds the row that NearestStep picks for the current opacity and returns the PickerPopup
 * task. It passes the unsnapped hint as that task's fallback value. Each row's Click hands its
 * step to Pick.
 */
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace JalvoZa.Comments
{
    /// <summary>
    /// Opacity picker shown near a point: one row per opacity step, each with a swatch of the
    /// comment's colour at that opacity. The current step is marked.
    /// </summary>
    public sealed class AROpacityPicker : UserControl
    {
        private const double kRowWidth = 200;
        private const double kRowHeight = 48;
        private const double kSwatchSize = 32;

        /// <summary>
        /// The opacity steps with the resource IDs of their labels.
        /// </summary>
        private static readonly float[] sOpacities = { 1.0f, 0.75f, 0.5f, 0.25f };
        /// <summary>
        /// Matched to sOpacities by index, because DisplayAsync reads both with the same i. The two
        /// arrays must keep the same length and order.
        /// </summary>
        private static readonly string[] sLabelIds =
        {
            "IDS_OPACITY_100_COMMAND_LABEL",
            "IDS_OPACITY_75_COMMAND_LABEL",
            "IDS_OPACITY_50_COMMAND_LABEL",
            "IDS_OPACITY_25_COMMAND_LABEL"
        };

        private static AROpacityPicker sInstance;

        public static AROpacityPicker Instance
        {
            get
            {
                if (sInstance == null)
                {
                    sInstance = new AROpacityPicker();
                }
                return sInstance;
            }
        }

        private readonly StackPanel mRows;
        private readonly PickerPopup<float> mPopup;

        private AROpacityPicker()
        {
            mRows = new StackPanel { Orientation = Orientation.Vertical };
            this.Content = mRows;
            mPopup = new PickerPopup<float>(this);
        }

        /// <summary>
        /// Shows the picker near the point. Ends with the picked opacity, or with hintOpacity
        /// unchanged when the picker is dismissed.
        /// </summary>
        public Task<float> DisplayAsync(float hintOpacity, Color? hintColor, Point at)
        {
            // With no colour given, the swatches are drawn in black.
            var color = hintColor ?? Colors.Black;
            int hintIndex = NearestStep(hintOpacity);

            mRows.Children.Clear();
            for (int i = 0; i < sOpacities.Length; i++)
            {
                mRows.Children.Add(MakeRow(sOpacities[i], sLabelIds[i], color, i == hintIndex));
            }

            // With four steps, this is 210 wide by 4 × 48 + 10 = 202 high.
            var size = new Size(kRowWidth + 10, sOpacities.Length * kRowHeight + 10);
            // The hint goes in unsnapped: a hint of 0.6 bolds the 50% row, yet dismissing the
            // picker gives back 0.6.
            return mPopup.Show(at, size, hintOpacity);
        }

        /// <summary>
        /// Index of the step closest to the given opacity.
        /// </summary>
        internal static int NearestStep(float opacity)
        {
            // Starts at the first step and keeps the closest so far.
            int nearest = 0;
            for (int i = 1; i < sOpacities.Length; i++)
            {
                // The strict comparison keeps the earlier step on a tie. For example, 0.625 is
                // 0.125 from both 0.75 and 0.5 and gives index 1. Values above 1 give 0, and
                // values below 0.25, such as 0, give 3.
                if (System.Math.Abs(sOpacities[i] - opacity) < System.Math.Abs(sOpacities[nearest] - opacity))
                {
                    nearest = i;
                }
            }
            return nearest;
        }

        private Button MakeRow(float opacity, string labelId, Color color, bool isHint)
        {
            // The step is set as the whole rectangle's Opacity, so the grey stroke fades along
            // with the fill.
            var swatch = new Rectangle
            {
                Width = kSwatchSize,
                Height = kSwatchSize,
                Fill = new SolidColorBrush(color),
                Opacity = opacity,
                Stroke = new SolidColorBrush(Colors.Gray),
                StrokeThickness = 1
            };
            var label = new TextBlock
            {
                Text = App.LocalizedResource.GetString(labelId),
                Foreground = new SolidColorBrush(Colors.Black),
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(12, 0, 0, 0),
                FontWeight = isHint ? Windows.UI.Text.FontWeights.Bold : Windows.UI.Text.FontWeights.Normal
            };
            var row = new StackPanel { Orientation = Orientation.Horizontal };
            row.Children.Add(swatch);
            row.Children.Add(label);

            var button = new Button
            {
                Width = kRowWidth,
                Height = kRowHeight,
                HorizontalContentAlignment = HorizontalAlignment.Left,
                Background = new SolidColorBrush(Colors.Transparent),
                BorderThickness = new Thickness(0),
                Content = row
            };
            // The lambda captures this row's step, so each button picks its own opacity.
            button.Click += (sender, e) => mPopup.Pick(opacity);
            return button;
        }
    }
}
