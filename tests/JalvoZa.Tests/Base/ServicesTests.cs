/*
 * Checks the settings and web helpers that the service code relies on. These are values kept as
 * serialized strings in a key-value store, and a container that parses typed values out of strings
 * and gives null when one does not parse. They also include query-string splitting and the joining
 * of a base URI with a relative path.
 */
using System;
using System.Collections.Generic;
using Adobe.Utils;
using Adobe.Utils.Serialization;
using OAuth;
using Services.Utils;
using Services.Utils.Http;
using Windows.UI;
using Xunit;

namespace JalvoZa.Tests.Base
{
    public class ServicesTests
    {
        private enum Mode { kOff, kOn }

        [Fact]
        public void Settings_SerializedValueRoundTripsThroughTheStore()
        {
            var store = new Dictionary<string, object>();
            var created = new DateTime(2020, 5, 6, 7, 8, 9);
            store.SaveSerialized("token", new AccessTokenResponse { AccessToken = "abc", ExpiresIn = 60, CreatedOn = created });

            // The value is kept as a JSON string, not as the object. Reading it back restores
            // every field, the date included.
            Assert.IsType<string>(store["token"]);
            var back = store.GetSerialized<AccessTokenResponse>("token");
            Assert.Equal("abc", back.AccessToken);
            Assert.Equal(60, back.ExpiresIn);
            Assert.Equal(created, back.CreatedOn);
        }

        [Fact]
        public void Settings_BadOrMissingValueReadsAsNull_NullSaveRemovesTheKey()
        {
            var store = new Dictionary<string, object> { { "bad", "{not json" }, { "num", 5 } };

            Assert.Null(store.GetSerialized<AccessTokenResponse>("bad"));
            // A number where a string is expected reads as null, just as malformed JSON and a
            // missing key do.
            Assert.Null(store.GetSerialized<AccessTokenResponse>("num"));
            Assert.Null(store.GetSerialized<AccessTokenResponse>("missing"));

            store.SaveSerialized<AccessTokenResponse>("bad", null);
            Assert.False(store.ContainsKey("bad"));
        }

        [Fact]
        public void SettingsContainer_ParsesTypedValues()
        {
            var settings = new SettingsContainer(new Dictionary<string, string>
            {
                { "int", "-12" }, { "uint", "-1" }, { "float", "x" }, { "date", "2014-03-02T10:20:30" },
                { "color", "16711935" }, { "enum", "kOn" }, { "enumNum", "1" }, { "enumBad", "on" },
            });

            Assert.Equal(-12, settings.GetIntValue("int"));
            // "-1" is not a valid uint and "x" is not a valid float, so both read as null instead
            // of throwing.
            Assert.Null(settings.GetUintValue("uint"));
            Assert.Null(settings.GetFloatValue("float"));
            Assert.Null(settings.GetIntValue("missing"));
            Assert.Equal(new DateTime(2014, 3, 2, 10, 20, 30), settings.GetDateTimeValue("date"));
            // 16711935 is 0xFF00FF, so red and blue are full and green is zero. The alpha comes
            // out as 0xFF.
            Assert.Equal(Color.FromArgb(0xFF, 0xFF, 0x00, 0xFF), settings.GetColorValue("color"));
            Assert.Equal(Mode.kOn, settings.GetEnumValue<Mode>("enum"));
            Assert.Equal(Mode.kOn, settings.GetEnumValue<Mode>("enumNum"));
            // An enum value matches by its name as written or by its number. Lower-case "on" does
            // not match kOn.
            Assert.Null(settings.GetEnumValue<Mode>("enumBad"));
            // new Uri throws on "-12", which is not a URI, and the container turns that into null.
            Assert.Null(settings.GetCustomValue<Uri>("int", s => new Uri(s)));
        }

        [Fact]
        public void ParseQueryString_SplitsPairsAndDropsMalformedOnes()
        {
            var query = new Uri("https://host.invalid/cb?code=a%2Bb&state=&=x&flag&k=1=2&z=9").ParseQueryString();

            // Only code=a%2Bb (not decoded) and z=9 are kept. The pairs dropped are an empty value
            // (state=), an empty key (=x), a pair without "=" (flag) and a pair with two "="
            // (k=1=2).
            Assert.Equal(new Dictionary<string, string> { { "code", "a%2Bb" }, { "z", "9" } }, query);
            Assert.Empty(UriUtils.ParseQueryString(new Uri("https://host.invalid/cb")));
            // A repeated key throws instead of keeping either value.
            Assert.Throws<ArgumentException>(() => UriUtils.ParseQueryString("a=1&a=2"));
        }

        // HttpGet itself cannot be built here (its constructor activates Windows.Web.Http types); this is the
        // joining of base URI and path (with the query MakeURI puts on it) that gives its URI.
        [Theory]
        [InlineData("https://api.host.invalid/v1/", "users/me?fields=a+b&x=1", "https://api.host.invalid/v1/users/me?fields=a+b&x=1")]
        public void UrlAppend_JoinsBaseAndPathKeepingTheBasePath(string baseUri, string path, string expected)
        {
            Assert.Equal(expected, new Uri(baseUri).Append(path).AbsoluteUri);
        }
    }
}
