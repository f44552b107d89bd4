using ARComponentDll;

namespace JalvoZa.Comments
{
    /// <summary>
    /// The menu of a selected comment. Offers the items whose bits are set in the properties the
    /// engine passes, in a fixed order.
    /// </summary>
    internal class CommentEditContextMenu : BitPatternContextMenu<CommentEditProperties>
    {
        /// <summary>
        /// Created lazily with no locking, so it must be used from the UI thread only.
        /// </summary>
        private static CommentEditContextMenu sInstance;

        public static CommentEditContextMenu Instance
        {
            get
            {
                if (sInstance == null)
                {
                    sInstance = new CommentEditContextMenu();
                }
                return sInstance;
            }
        }

        private CommentEditContextMenu()
        {
        }

        ~CommentEditContextMenu()
        {
            this.Cancel();
        }

        /// <summary>
        /// A menu closed without a choice answers Cancel.
        /// </summary>
        protected override uint DismissedValue
        {
            get { return (uint)CommentEditProperties.Cancel; }
        }

        protected override void makeContextMenu(uint properties, AddMenuItemDelegate addMenuItem)
        {
            AddIfOffered(properties, addMenuItem, "IDS_OPEN_NOTE_COMMAND_LABEL", CommentEditProperties.Open);
            AddIfOffered(properties, addMenuItem, "IDS_EDIT_TEXT_COMMAND_LABEL", CommentEditProperties.EditText);
            AddIfOffered(properties, addMenuItem, "IDS_DELETE_COMMAND_LABEL", CommentEditProperties.Delete);
            AddIfOffered(properties, addMenuItem, "IDS_DELETE_ALL_STR", CommentEditProperties.DeleteAll);
            AddIfOffered(properties, addMenuItem, "IDS_UNDO_STR", CommentEditProperties.Undo);
            AddIfOffered(properties, addMenuItem, "IDS_PASTE_STR", CommentEditProperties.Paste);
            AddIfOffered(properties, addMenuItem, "IDS_CLEAR_COMMAND_LABEL", CommentEditProperties.ClearAll);
            AddIfOffered(properties, addMenuItem, "IDS_SHARE_COMMAND_LABEL", CommentEditProperties.Send);
            AddIfOffered(properties, addMenuItem, "IDS_HELP_COMMAND_LABEL", CommentEditProperties.Help);
        }

        private static void AddIfOffered(uint properties, AddMenuItemDelegate addMenuItem, string labelResId, CommentEditProperties item)
        {
            if ((properties & (uint)item) != 0)
            {
                addMenuItem(labelResId, item);
            }
        }
    }
}
