using System.Collections.Generic;
using JalvoZa.Analytics;
using Xunit;

namespace JalvoZa.Tests.Parts
{
    /// <summary>
    /// The old settings as the migration reads them: string values, a colour packed as 0xRRGGBB.
    /// Reading and copying the file itself starts in the Windows Runtime (ApplicationData).
    /// </summary>
    public class MigrationTests
    {
        [Fact]
        public void OldSettingsValuesMapToTheNewTypes()
        {
            var old = new Adobe.Utils.SettingsContainer(new Dictionary<string, string>
            {
                { "AuthorName", "Ann Example" },
                { "trackingOptin", "1" },
                { "KeyViewMode", "0" },
                { "StickyNoteCounter", "3" },
                { "HighlightColor", "16744448" },
                { "UnderlineOpacity", "half" },
            });

            Assert.Equal("Ann Example", old.GetStringValue("AuthorName"));
            Assert.Equal(OptinOptions.OPTIN_ACCEPTED, old.GetEnumValue<OptinOptions>("trackingOptin"));
            Assert.Equal(0, old.GetIntValue("KeyViewMode"));
            Assert.Equal(3u, old.GetUintValue("StickyNoteCounter"));
            // The colour comes back opaque.
            var color = old.GetColorValue("HighlightColor").Value;
            Assert.Equal(new byte[] { 255, 255, 128, 0 }, new[] { color.A, color.R, color.G, color.B });
            // A value that does not parse, like a missing one, leaves the setting as it is.
            Assert.Null(old.GetFloatValue("UnderlineOpacity"));
            Assert.Null(old.GetColorValue("StrikeOutColor"));
        }
    }
}
