/*
 * Fills the destination list when the dialog loads, and sizes the progress panel and places list
 * for portrait or landscape. SetupFilePicker hides the page's bottom app bar and keeps its old
 * visibility in mCommandBarVisibility so OnUnloaded can restore it. It then preselects the saved
 * default place and removes every place whose availability check fails.
 */
using Adobe.Utils;
using Adobe.Utils.Async;
using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.Devices.Sensors;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Files;

using Windows.UI.Xaml.Controls;
using Windows.Foundation;


namespace JalvoZa
{
    public sealed partial class SaveAsDialogControl : UserControl
    {
        private async Task SetupFilePicker(CancellationToken cancellationToken)
        {
            // hide the command bar while the dialog is shown
            var bottomBar = BottomBar;
            // The bar is null when the window content is not a Frame showing a Page; nothing is
            // saved then, and OnUnloaded restores nothing.
            if (bottomBar != null)
            {
                mCommandBarVisibility = bottomBar.Visibility;
                bottomBar.Visibility = Visibility.Collapsed;
            }

            // set default location
            var backupDefault = Preferences.DefaultSaveAsPlace;
            // The preferred place is selected before unavailable places are removed, so the
            // fallback below covers a preselected place that gets removed.
            foreach (DestinationListItem item in mPlacesList.Items)
            {
                if (item.Destination.PrefsValue == backupDefault)
                {
                    mPlacesList.SelectedItem = item;
                    break;
                }
            }

            // remove destinations that are not available
            int removeIndex = mPlacesList.Items.Count - 1;
            // Walking from the end keeps the indices still to be visited valid after a RemoveAt.
            // With four items, removing index 2 leaves indices 1 and 0 unchanged.
            for (int index = removeIndex; index >= 0; index--)
            {
                var item = (JalvoZa.DestinationListItem)mPlacesList.Items[index];
                // The checks run one after another, each with the same token.
                var itemIsAvailable = await item.Destination.IsAvailableAsync(cancellationToken);
                if (!itemIsAvailable)
                {
                    mPlacesList.Items.RemoveAt(index);
                }
            }

            if (this.mPlacesList.SelectedItem == null)
            {
                this.mPlacesList.SelectedIndex = 0;
            }
        }

        private void AdjustUIForPortraitX()
        {
            mProgress.Height = Window.Current.Bounds.Height;
            mProgress.Width = Window.Current.Bounds.Width;

            // NaN lets the scroller size to its content, so in portrait the whole list shows
            // without scrolling.
            placesScroller.Height = double.NaN;
            placesScroller.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;
        }

        private void AdjustUIForLandscapeX()
        {
            mProgress.Height = Window.Current.Bounds.Height;

            // In landscape the list is capped at 100 pixels and scrolls instead.
            placesScroller.Height = 100;
            placesScroller.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
        }
    }
}
