using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Popups;

namespace JalvoZa.Comments
{
    /// <summary>
    /// A popup menu whose items are one bit each of a uint. The engine passes the items to offer
    /// as a bit pattern; the answer is the bit of the chosen item.
    /// </summary>
    internal abstract class BitPatternContextMenu<T> where T : struct, Enum
    {
        protected delegate void AddMenuItemDelegate(string labelResId, T value);

        /// <summary>
        /// The menu now showing, if any; Cancel closes it.
        /// </summary>
        private IAsyncOperation<IUICommand> mPendingShow;

        /// <summary>
        /// Adds the items to offer for the given bit pattern, in menu order.
        /// </summary>
        protected abstract void makeContextMenu(uint properties, AddMenuItemDelegate addMenuItem);

        /// <summary>
        /// The answer when the menu closes without a choice: the empty pattern.
        /// </summary>
        protected virtual uint DismissedValue
        {
            get { return 0; }
        }

        /// <summary>
        /// The items that a menu for this bit pattern offers: label resource ID and item bit.
        /// </summary>
        internal IList<KeyValuePair<string, uint>> GetMenuItems(uint properties)
        {
            var items = new List<KeyValuePair<string, uint>>();
            makeContextMenu(properties, (labelResId, value) => items.Add(new KeyValuePair<string, uint>(labelResId, Convert.ToUInt32(value))));
            return items;
        }

        /// <summary>
        /// Shows the menu at a window point.
        /// </summary>
        public IAsyncOperation<uint> ShowAsync(uint properties, Point location)
        {
            return ShowMenuAsync(properties, menu => menu.ShowAsync(location)).AsAsyncOperation();
        }

        /// <summary>
        /// Shows the menu beside a selection rectangle.
        /// </summary>
        public IAsyncOperation<uint> ShowAsync(uint properties, Rect selection)
        {
            return ShowMenuAsync(properties, menu => menu.ShowForSelectionAsync(selection)).AsAsyncOperation();
        }

        /// <summary>
        /// Closes the menu now showing; its ShowAsync then answers DismissedValue.
        /// </summary>
        public void Cancel()
        {
            var pending = mPendingShow;
            mPendingShow = null;
            if (pending != null)
            {
                pending.Cancel();
            }
        }

        private async Task<uint> ShowMenuAsync(uint properties, Func<PopupMenu, IAsyncOperation<IUICommand>> show)
        {
            // Only one menu shows at a time.
            Cancel();

            var items = GetMenuItems(properties);
            if (items.Count == 0)
            {
                return DismissedValue;
            }

            var menu = new PopupMenu();
            foreach (var item in items)
            {
                menu.Commands.Add(new UICommand(App.LocalizedResource.GetString(item.Key), null, item.Value));
            }

            var pending = show(menu);
            mPendingShow = pending;
            IUICommand chosen;
            try
            {
                chosen = await pending;
            }
            catch (OperationCanceledException)
            {
                chosen = null;
            }
            finally
            {
                if (mPendingShow == pending)
                {
                    mPendingShow = null;
                }
            }

            // A light dismiss answers null.
            if (chosen == null || !(chosen.Id is uint))
            {
                return DismissedValue;
            }
            return (uint)chosen.Id;
        }
    }
}
