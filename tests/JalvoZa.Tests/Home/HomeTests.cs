using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Adobe.Files.Background.WelroFen;
using CPDF;
using HomeScreen;
using HomeScreen.RalleLio;
using HomeScreen.ViewModel;
using Xunit;

namespace JalvoZa.Tests.Home
{
    public class ContextMenuRuleTests
    {
        private sealed class Item : IFolderItemViewModel
        {
            private readonly ContextMenuItem[] mCommands;
            public Item(params string[] ids) { mCommands = ids == null ? null : ids.Select(id => new ContextMenuItem(id, id, _ => { })).ToArray(); }
            public string FileName => "f";
            public Type ItemContentType => null;
            public IEnumerable<ContextMenuItem> GetContextMenuCommands() => mCommands;
            public IFolderViewModel Parent => null;
            public bool Selected { get; set; }
            public Task DoDeleteAsync() => Task.CompletedTask;
        }

        private static string[] Common(params Item[] items)
        {
            return FileSourceViewModelPopupManager.CommonCommands(items).Select(c => c.ID).ToArray();
        }

        [Fact]
        public void SelectionMenuKeepsOnlyCommandsEveryItemOffersInFirstOrder()
        {
            var common = Common(new Item("delete", "export", "share"), new Item("upload", "share", "delete"));

            Assert.Equal(new[] { "delete", "share" }, common);
        }

        [Fact]
        public void AnItemWithoutMenuOrAnEmptySelectionLeavesNothing()
        {
            Assert.Empty(Common(new Item("delete"), new Item(null)));
            Assert.Empty(Common());
        }
    }

    public class StartUITests
    {
        [Theory]
        [InlineData("about:signin", (int)RalleLioSubscribeScreen.Choice.kSignIn)]
        [InlineData("about:SignIn", (int)RalleLioSubscribeScreen.Choice.kSignIn)]
        [InlineData("about:createaccount", (int)RalleLioSubscribeScreen.Choice.kNone)]
        [InlineData("https://www.docservice.example/signin", (int)RalleLioSubscribeScreen.Choice.kNone)]
        public void OfferLinkPicksTheChoice(string link, int expected)
        {
            Assert.Equal(expected, (int)RalleLioSubscribeScreen.ChoiceFromUri(new Uri(link)));
        }

        [Fact]
        public void OfferProgressShowsWhileStartingAndHidesOnceLive()
        {
            var shown = new List<bool>();
            var progress = new ShowCreatePDFProgress(null, shown.Add);

            progress.Report(RalleLioSubscribeScreen.Status.kStarting);
            progress.Report(RalleLioSubscribeScreen.Status.kVisible);
            progress.Report(RalleLioSubscribeScreen.Status.kLive);

            Assert.Equal(new[] { true, false }, shown);
        }
    }

    public class ExportOptionsTests
    {
        [Theory]
        [InlineData("xlsx", "xlsx")]
        [InlineData("pptx", "docx")]
        [InlineData(null, "docx")]
        public void FormatIsTheLastUsedElseDocx(string preferred, string expected)
        {
            Assert.Equal(expected, ExportOptions.ChooseFormat(new List<string> { "rtf", "docx", "xlsx" }, preferred));
        }

        [Fact]
        public void FormatFallsBackToTheFirstListed()
        {
            Assert.Equal("rtf", ExportOptions.ChooseFormat(new List<string> { "rtf", "xlsx" }, "pptx"));
            Assert.Null(ExportOptions.ChooseFormat(new List<string>(), "pptx"));
        }

        [Theory]
        [InlineData("fr-fr", "de-DE", "fr-fr")]
        [InlineData("it-it", "de-DE", "de-de")]
        [InlineData(null, "ja-JP", "en-us")]
        public void LocaleIsTheLastUsedElseTheUsersElseEnglish(string preferred, string current, string expected)
        {
            var codes = new List<string> { "de-de", "en-us", "fr-fr" };
            Assert.Equal(expected, ExportOptions.ChooseLocale(codes, preferred, current));
        }

        [Fact]
        public void LocaleFallsBackToTheFirstListed()
        {
            Assert.Equal("de-de", ExportOptions.ChooseLocale(new List<string> { "de-de", "fr-fr" }, null, "ja-JP"));
        }

        [Fact]
        public void FormatDescriptionUsesTheUsersLanguageElseEnglishElseNone()
        {
            var formats = new ExportPDFFormats(new Dictionary<string, IDictionary<string, string>>
            {
                { "docx", new Dictionary<string, string> { { "en-US", "Word" }, { "de-DE", "Word (de)" } } },
                { "rtf", new Dictionary<string, string> { { "en-US", "Rich Text" } } },
                { "xlsx", new Dictionary<string, string> { { "fr-FR", "Excel (fr)" } } },
            });

            Assert.Equal("Word (de)", ExportOptions.DescribeFormat(formats, "docx", "de-DE"));
            Assert.Equal("Rich Text", ExportOptions.DescribeFormat(formats, "rtf", "de-DE"));
            Assert.Null(ExportOptions.DescribeFormat(formats, "xlsx", "de-DE"));
        }
    }

    public class CreatePDFTests
    {
        [Theory]
        [InlineData("tool.exe", false)]
        [InlineData("notes.TXT", true)]
        public void OnlyAFullySupportedSelectionGoesOnToTheQueue(string secondFile, bool queued)
        {
            var formats = new CreatePDFFormats { Extensions = new List<string> { "doc", "txt" } };
            var files = new[] { new ConversionFile("letter.doc", null, null, "letter.pdf"), new ConversionFile(secondFile, null, null, "b.pdf") };

            // No cloud instance is given: reaching the queue fails with a NullReferenceException,
            // an unsupported file stops the selection before it with the user's message.
            var ex = Record.Exception(() => CreatePDFControl.QueueConversions(files, null, formats));

            Assert.Equal(queued, ex is NullReferenceException);
            Assert.NotNull(ex);
        }
    }
}
