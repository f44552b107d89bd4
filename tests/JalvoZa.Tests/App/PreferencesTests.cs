using System.Collections.Generic;
using System.Reflection;
using ARComponentDll;
using JalvoZa;
using Windows.Foundation.Collections;
using Xunit;

namespace JalvoZa.Tests.App
{
    /// <summary>
    /// The user settings store of the device, kept in memory: the Windows one needs the runtime.
    /// </summary>
    internal sealed class MemoryPropertySet : Dictionary<string, object>, IPropertySet
    {
#pragma warning disable CS0067
        public event MapChangedEventHandler<string, object> MapChanged;
#pragma warning restore CS0067
    }

    [Collection("UserSettings")]
    public class PreferencesTests
    {
        private readonly MemoryPropertySet mStore = new MemoryPropertySet();

        public PreferencesTests()
        {
            // Preferences read Adobe.Utils.Settings.User, which the app builds only over the device's
            // settings (Windows runtime); no app path hands it another store, so it is pointed at
            // an empty one per test.
            typeof(Adobe.Utils.Settings)
                .GetField("sUserSettings", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, new Adobe.Utils.Settings(mStore));
        }

        [Fact]
        public void HintShownThreeTimesPerTool_UnderTheNamesTheDocumentPageUses()
        {
            // The document page counts with StickyNote/Strikeout, Preferences switch on kStickyNote/kStrikethrough.
            Assert.Equal(0u, Preferences.GetCommentingToolHintCount(CommentType.Strikeout));
            Preferences.SetCommentingToolHintCount(CommentType.Strikeout, 3);
            Preferences.SetCommentingToolHintCount(CommentType.StickyNote, 1);

            Assert.Equal(3u, Preferences.GetCommentingToolHintCount(CommentType.kStrikethrough));
            Assert.Equal(1u, Preferences.GetCommentingToolHintCount(CommentType.kStickyNote));
            Assert.Equal(0u, Preferences.GetCommentingToolHintCount(CommentType.kHighlight));
            Assert.Equal(3u, mStore["StrikeoutHintCount"]);
        }

        [Theory]
        [InlineData(null, "kNotSet")]
        [InlineData(0, "kNotSet")]
        [InlineData(4, "kOneDrive")]
        public void DefaultSaveAsPlaceAcceptsOnlyKnownPlaces(object stored, string expected)
        {
            if (stored != null)
            {
                mStore["DefaultSaveAsPlace"] = stored;
            }
            Assert.Equal(expected, Preferences.DefaultSaveAsPlace.ToString());
        }

    }
}
