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

        [Fact]
        public void TextToolKeepsNoHintCount()
        {
            Preferences.SetCommentingToolHintCount(CommentType.kText, 2);
            Assert.Empty(mStore);
            Assert.Equal(0u, Preferences.GetCommentingToolHintCount(CommentType.kText));
        }

        [Theory]
        [InlineData(null, "kProduction")]
        [InlineData(2, "kDev")]
        [InlineData(7, "kProduction")]
        [InlineData("1", "kProduction")]
        public void EnvironmentKindReadsOnlyKnownInts(object stored, string expected)
        {
            if (stored != null)
            {
                mStore["EnvironmentKind"] = stored;
            }
            Assert.Equal(expected, Preferences.EnvironmentKind.ToString());
        }

        [Fact]
        public void EnvironmentKindWritesNothingForTheDefaultAndAnIntOtherwise()
        {
            Preferences.EnvironmentKind = Preferences.EnvironmentKindEnum.kProduction;
            Assert.False(mStore.ContainsKey("EnvironmentKind"));

            Preferences.EnvironmentKind = Preferences.EnvironmentKindEnum.kStage;
            Assert.Equal(1, mStore["EnvironmentKind"]);
            Assert.Same(WelroFen.Reader.StageParams.Instance, Preferences.Environment);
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

        [Theory]
        [InlineData(null, "kLight")]
        [InlineData(0, "kDark")]
        [InlineData(5, "kLight")]
        public void ThemeKindFallsBackToLight(object stored, string expected)
        {
            if (stored != null)
            {
                mStore["ThemeKind"] = stored;
            }
            Assert.Equal(expected, Preferences.ThemeKind.ToString());
        }
    }
}
