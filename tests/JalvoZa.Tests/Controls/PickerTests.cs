using System.Linq;
using JalvoZa.Comments;
using Windows.Foundation;
using Windows.UI;
using Xunit;

namespace JalvoZa.Tests.Controls
{
    public class PickerTests
    {
        [Theory]
        // Room above the point: centred over it, gap 16 above.
        [InlineData(200, 300, 100, 50, 150, 234)]
        // No room above: below the point.
        [InlineData(200, 30, 100, 50, 150, 46)]
        // Near the right and bottom edges: kept inside the 480x800 window.
        [InlineData(470, 790, 100, 900, 380, 0)]
        public void PickerIsPlacedNearThePointInsideTheWindow(double x, double y, double w, double h, double expectedX, double expectedY)
        {
            var origin = PickerPopup<float>.Place(new Point(x, y), new Size(w, h), new Size(480, 800));

            Assert.Equal(new Point(expectedX, expectedY), origin);
        }

        [Fact]
        public void PaletteAppendsOnlyNewIncludedColours()
        {
            var standard = ARColorPalette.GetPaletteColors(null);
            var extra = Color.FromArgb(0xFF, 0x12, 0x34, 0x56);

            var colors = ARColorPalette.GetPaletteColors(new[] { standard[0], extra });

            Assert.Equal(standard.Concat(new[] { extra }), colors);
        }

        [Fact]
        public void OpacityPickerMarksTheNearestStep()
        {
            Assert.Equal(1, AROpacityPicker.NearestStep(0.8f));
        }
    }
}
