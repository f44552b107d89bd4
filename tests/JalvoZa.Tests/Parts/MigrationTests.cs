using System.Collections.Generic;
using System.IO;
using JalvoZa.Analytics;
using JalvoZa.Wp8Conversion;
using Xunit;

namespace JalvoZa.Tests.Parts
{
    public class MigrationTests
    {
        const string Header = "System.String, mscorlib|Windows.UI.Color, Windows";

        static string Entry(string key, string type, string value)
        {
            return "<KeyValueOfstringanyType><Key>" + key + "</Key><Value xmlns:d3p1=\"http://www.w3.org/2001/XMLSchema\" i:type=\"d3p1:" + type + "\">" + value + "</Value></KeyValueOfstringanyType>";
        }

        static string ColorEntry(string key, int r, int g, int b)
        {
            return "<KeyValueOfstringanyType><Key>" + key + "</Key><Value xmlns:d3p1=\"http://schemas.datacontract.org/2004/07/Windows.UI\" i:type=\"d3p1:Color\">"
                + "<d3p1:A>128</d3p1:A><d3p1:B>" + b + "</d3p1:B><d3p1:G>" + g + "</d3p1:G><d3p1:R>" + r + "</d3p1:R></Value></KeyValueOfstringanyType>";
        }

        static Dictionary<string, string> Parse(params string[] entries)
        {
            var xml = "<ArrayOfKeyValueOfstringanyType xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns=\"http://schemas.microsoft.com/2003/10/Serialization/Arrays\">"
                + string.Concat(entries) + "</ArrayOfKeyValueOfstringanyType>";
            return SettingsConverter.ReadIsolatedStorageSettings(new StringReader(Header + "\n" + xml + "\n"));
        }

        [Fact]
        public void OldSettingsFileIsReadAndItsValuesMapToTheNewTypes()
        {
            var dict = Parse(
                Entry("AuthorName", "string", "Ann Example"),
                Entry("trackingOptin", "int", "1"),
                Entry("KeyViewMode", "int", "0"),
                Entry("HighlightOpacity", "float", "0.5"),
                ColorEntry("HighlightColor", 255, 128, 0));

            var old = new Adobe.Utils.SettingsContainer(dict);
            Assert.Equal("Ann Example", old.GetStringValue("AuthorName"));
            Assert.Equal(OptinOptions.OPTIN_ACCEPTED, old.GetEnumValue<OptinOptions>("trackingOptin"));
            Assert.Equal(0, old.GetIntValue("KeyViewMode"));
            Assert.Equal(0.5f, old.GetFloatValue("HighlightOpacity"));
            // The colour is packed as 0xRRGGBB and comes back opaque.
            Assert.Equal("16744448", dict["HighlightColor"]);
            var color = old.GetColorValue("HighlightColor").Value;
            Assert.Equal(new byte[] { 255, 255, 128, 0 }, new[] { color.A, color.R, color.G, color.B });
            Assert.Null(old.GetStringValue("UnderlineColor"));
        }

        [Fact]
        public void MalformedEntryIsSkippedAndARepeatedKeyKeepsTheLastValue()
        {
            var dict = Parse(
                Entry("AuthorName", "string", "First"),
                "<KeyValueOfstringanyType><Key>NoValue</Key></KeyValueOfstringanyType>",
                ColorEntry("StrikeOutColor", 300, 0, 0),
                Entry("AuthorName", "string", "Second"),
                Entry("StickyNoteCounter", "unsignedInt", "3"));

            Assert.Equal(new[] { "AuthorName", "StickyNoteCounter" }, new List<string>(dict.Keys).ToArray());
            Assert.Equal("Second", dict["AuthorName"]);
            Assert.Equal(3u, new Adobe.Utils.SettingsContainer(dict).GetUintValue("StickyNoteCounter"));
        }

        [Fact]
        public void FileWithoutTheSettingsLineFails()
        {
            Assert.ThrowsAny<System.Exception>(() => SettingsConverter.ReadIsolatedStorageSettings(new StringReader(Header)));
        }
    }
}
