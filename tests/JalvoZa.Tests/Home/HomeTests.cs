/*
 * Two small groups of home-screen tests. The first checks how the subscribe screen reads an offer
 * link and how ShowCreatePDFProgress turns screen statuses into show and hide calls. The second
 * builds a chain of RealFolderViewModel objects over proxy folders that answer only their name,
 * then checks the folder path each model reports.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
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
        public void OfferLinkPicksTheChoice(string link, int expected)
        {
            Assert.Equal(expected, (int)RalleLioSubscribeScreen.ChoiceFromUri(new Uri(link)));
        }

        [Fact]
        public void OfferProgressShowsWhileStartingAndHidesOnceLive()
        {
            var shown = new List<bool>();
            // Every call to the callback appends its flag to shown. The three reports therefore
            // produce exactly two calls, one to show and then one to hide.
            var progress = new ShowCreatePDFProgress(null, shown.Add);

            progress.Report(RalleLioSubscribeScreen.Status.kStarting);
            progress.Report(RalleLioSubscribeScreen.Status.kVisible);
            progress.Report(RalleLioSubscribeScreen.Status.kLive);

            Assert.Equal(new[] { true, false }, shown);
        }
    }

    public class FolderPathTests
    {
        /// <summary>A folder of the file sources with a name; no other member is used.</summary>
        public class NamedFolder : DispatchProxy
        {
            internal string Name;

            /// <summary>
            /// Any member other than the FileName getter throws, so the folder test also shows that
            /// building the view models and calling GetFolderPath read nothing else from the
            /// folder.
            /// </summary>
            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                if (targetMethod.Name == "get_FileName")
                    return Name;
                throw new NotSupportedException();
            }
        }

        private static global::Files.IFolder Folder(string name)
        {
            // Create returns an instance of a generated subclass of NamedFolder that implements
            // IFolder, which is why the cast goes through object to reach Name.
            var folder = DispatchProxy.Create<global::Files.IFolder, NamedFolder>();
            ((NamedFolder)(object)folder).Name = name;
            return folder;
        }

        [Fact]
        public void FolderPathKeptInPageStateNamesEachFolderBelowTheRoot()
        {
            // The root has no parent. Each later model is given the one before it as its parent.
            var root = new RealFolderViewModel(Folder(""), null);
            var docs = new RealFolderViewModel(Folder("Docs"), root);
            var work = new RealFolderViewModel(Folder("Work"), docs);

            // The path lists folder names from the top down and leaves out the root's own name, so
            // the root itself gives an empty path.
            Assert.Equal(new[] { "Docs", "Work" }, work.GetFolderPath());
            Assert.Empty(root.GetFolderPath());
        }
    }
}
