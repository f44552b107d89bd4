using System;
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace JalvoZa.Common
{
    /// <summary>
    /// Page that goes back through its frame and hands its state to LoadState and SaveState,
    /// kept per page in the frame's session state, so a page comes back as it was after the
    /// system ended the app.
    /// </summary>
    public class LayoutAwarePage : Page
    {
        private string mPageKey;

        public LayoutAwarePage()
        {
        }

        /// <summary>
        /// Goes back one page when the frame can.
        /// </summary>
        protected virtual void GoBack(object sender, RoutedEventArgs e)
        {
            if (this.Frame != null && this.Frame.CanGoBack)
            {
                this.Frame.GoBack();
            }
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            var frameState = SuspensionManager.SessionStateForFrame(this.Frame);
            mPageKey = "Page-" + this.Frame.BackStackDepth;

            if (e.NavigationMode == NavigationMode.New)
            {
                // A new page drops the states of the pages that were ahead of it.
                var nextPageKey = mPageKey;
                int nextPageIndex = this.Frame.BackStackDepth;
                while (frameState.Remove(nextPageKey))
                {
                    nextPageIndex++;
                    nextPageKey = "Page-" + nextPageIndex;
                }

                this.LoadState(e.Parameter, null);
            }
            else
            {
                object pageState;
                frameState.TryGetValue(mPageKey, out pageState);
                this.LoadState(e.Parameter, pageState as Dictionary<string, object>);
            }
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            var frameState = SuspensionManager.SessionStateForFrame(this.Frame);
            var pageState = new Dictionary<string, object>();
            this.SaveState(pageState);
            frameState[mPageKey] = pageState;
        }

        /// <summary>
        /// Fills the page from its navigation parameter and its saved state (null on a new visit).
        /// </summary>
        protected virtual void LoadState(object navigationParameter, Dictionary<string, object> pageState)
        {
        }

        /// <summary>
        /// Records what the page needs to come back as it was.
        /// </summary>
        protected virtual void SaveState(Dictionary<string, object> pageState)
        {
        }
    }
}
