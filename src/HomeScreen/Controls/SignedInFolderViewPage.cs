using System;
using System.Linq;
using Windows.UI.Xaml.Navigation;

namespace HomeScreen.Controls
{
    /// <summary>
    /// A folder page that its intro page opens after sign-in. The intro page only signs in, so it
    /// leaves the back stack: back from here returns to where the intro page was opened from.
    /// </summary>
    public abstract class SignedInFolderViewPage : FolderViewPage
    {
        private readonly Type mIntroPageType;

        protected SignedInFolderViewPage(Type introPageType)
        {
            mIntroPageType = introPageType;
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            var backStack = Frame.BackStack;
            if (backStack.Count > 0 && backStack.Last().SourcePageType == mIntroPageType)
                backStack.RemoveAt(backStack.Count - 1);
        }
    }
}
