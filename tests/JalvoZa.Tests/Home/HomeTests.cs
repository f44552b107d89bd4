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
}
