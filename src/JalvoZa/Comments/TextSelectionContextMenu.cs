/*
 * Provides one shared context menu for selected text, offering copy, highlight, strikeout and
 * underline. The instance is created lazily on the first read of Instance and reused after that,
 * and its finalizer cancels the menu.
 */
using Windows.Foundation;
using Windows.UI.Popups;
using ARComponentDll;

namespace JalvoZa.Comments
{
    /// <summary>
    /// A singleton class
    /// </summary>
    internal class TextSelectionContextMenu : BitPatternContextMenu<TextSelectionProperties>
    {
        private static TextSelectionContextMenu sInstance;

        public static TextSelectionContextMenu Instance
        {
            get
            {
                // Created only on first access; later reads return the same object.
                if (sInstance == null)
                {
                    sInstance = new TextSelectionContextMenu();
                }
                return sInstance;
            }
        }

        private TextSelectionContextMenu()
        {
        }

        /// <summary>
        /// Cancels any menu still open when the instance is collected.
        /// </summary>
        ~TextSelectionContextMenu()
        {
            this.Cancel();
        }

        /// <summary>
        /// Adds the four items in a fixed order, each pairing a string resource key with its
        /// TextSelectionProperties flag.
        /// </summary>
        protected override void makeContextMenu(uint properties, AddMenuItemDelegate addMenuItem)
        {
            addMenuItem("IDS_COPY_COMMAND_LABEL", TextSelectionProperties.Copy);
            addMenuItem("IDS_HIGHLIGHT_COMMAND_LABEL", TextSelectionProperties.Highlight);
            addMenuItem("IDS_STRIKEOUT_COMMAND_LABEL", TextSelectionProperties.Strikeout);
            addMenuItem("IDS_UNDERLINE_COMMAND_LABEL", TextSelectionProperties.Underline);
        }
    }
}
