/*
 * Builds a popup menu from the context-menu commands that every given folder item offers, shows it
 * at a rectangle, and runs the command the user picks. ShowPopupAsync gathers the shared commands,
 * shows the menu and hands back the chosen action. DisplayAndHandlePopup awaits that action and
 * runs it, unless cancellation was requested in the meantime. The pending show operation is kept
 * in mPopupOperation, so Cancel or the next ShowPopupAsync can dismiss it, and it is cleared once
 * the popup returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Popups;
using Windows.Devices.Sensors;
using Adobe.Utils;

namespace HomeScreen.ViewModel
{
    // defines behavior related to displaying the command popup upon selecting an item or selecting multiple items
    internal class FileSourceViewModelPopupManager
    {
        private IAsyncOperation<IUICommand> mPopupOperation;

        public Task DisplayAndHandlePopup(IFolderItemViewModel folderItemViewModel, Rect rect,
            CancellationToken cancellationToken)
        {
            return this.DisplayAndHandlePopup(new IFolderItemViewModel[]{ folderItemViewModel }, rect, cancellationToken);
        }

        public async Task DisplayAndHandlePopup(IEnumerable<IFolderItemViewModel> folderItems, Rect rect,
            CancellationToken cancellationToken)
        {
            Action popupCommandAction = await ShowPopupAsync(folderItems, rect);
            // Checked after the popup closes, so a cancelled caller gets an exception and the
            // chosen action never runs.
            cancellationToken.ThrowIfCancellationRequested();
            if (popupCommandAction != null)
                popupCommandAction();
        }

        public void Cancel()
        {
            if (mPopupOperation != null)
            {
                mPopupOperation.Cancel();
                mPopupOperation = null;
            }
        }

        private async Task<Action> ShowPopupAsync(IEnumerable<IFolderItemViewModel> folderItems, Rect rect)
        {
            // Dismisses any popup still showing, so at most one show operation is tracked.
            Cancel();

            int count = 0;
            var menuItemCounts = new OrderedDictionary<ContextMenuItem, int>();
            foreach (var folderItem in folderItems)
            {
                count++;
                var commands = folderItem.GetContextMenuCommands();
                if (commands != null)
                {
                    foreach (var command in commands)
                    {
                        if (!menuItemCounts.ContainsKey(command))
                            menuItemCounts[command] = 0;
                        menuItemCounts[command]++;
                    }
                }
            }

            // Keeps only the commands that every item offered. With three items, a command offered
            // by all three has a count of 3 and stays, while one offered by a single item has 1
            // and is dropped. An item that returns null adds nothing, so then no command can reach
            // the count.
            var intersectingMenuItems = menuItemCounts.Where(pair => pair.Value == count);

            var popupMenu = new PopupMenu();
            foreach (var pair in intersectingMenuItems)
            {
                var menuItem = pair.Key;   
                var label = menuItem.Label;
                // The action captures the whole item set and travels as the command's Id, which is
                // how the chosen command hands it back.
                Action action = () => menuItem.Action(folderItems);
                popupMenu.Commands.Add(new UICommand(label) { Id = action });
            }

            if (popupMenu.Commands.Count > 0)
            {
                try
                {
                    var orientationSensor = SimpleOrientationSensor.GetDefault();
                    var orientation = orientationSensor != null ? orientationSensor.GetCurrentOrientation() : SimpleOrientation.NotRotated;
                    // For these two orientations the anchor's Y is replaced by a fixed value
                    // before the menu is shown.
                    if (SimpleOrientation.Rotated270DegreesCounterclockwise == orientation)
                    { 
                        rect.Y = 500;
                    }
                    else if (SimpleOrientation.Rotated90DegreesCounterclockwise == orientation)
                    {
                        rect.Y = 0;
                    }

                    mPopupOperation = popupMenu.ShowForSelectionAsync(rect);
                    IUICommand command = await mPopupOperation;
                    if (command != null)
                        return (command.Id as Action);
                }
                catch (OperationCanceledException)
                {
                }
                catch (Exception)
                {
                }
                finally
                {
                    mPopupOperation = null;
                }
            }
            // Reached when there are no shared commands, when nothing is chosen, or on any
            // exception including cancellation; the caller then runs nothing.
            return null;
        }
    }
}
