/*
 * Builds one shared context menu with four commands for adding a note, text box, freehand drawing
 * or signature to a document. The properties argument is not read, so every call adds the same
 * four items in the same order. The single instance is created on the first read of Instance, and
 * its finalizer calls Cancel.
 */
using ARComponentDll;
using ADMS.Measurement;
using Windows.UI.Popups;

namespace JalvoZa.Comments
{
    class DocumentEditContextMenu : BitPatternContextMenu<DocContextMenuProperties>
    {
        static DocumentEditContextMenu sInstance;
        public static DocumentEditContextMenu Instance
        {
            get
            {
                // Created lazily, so every later read returns the same object.
                if (sInstance == null) sInstance = new DocumentEditContextMenu();
                return sInstance;
            }
        }

        private DocumentEditContextMenu()
        { }

        ~DocumentEditContextMenu()
        {
            Cancel();
        }


        #region PopupMenu Overrides

        protected override void makeContextMenu(uint properties, AddMenuItemDelegate addMenuItem)
        {
            // Each item pairs a string resource key with the flag that identifies the chosen
            // command.
            addMenuItem("IDS_ADD_NOTE_COMMAND_LABEL", DocContextMenuProperties.DOC_CONTEXT_MENU_NEW_STICKY_NOTE);
            addMenuItem("IDS_ADD_TEXT_COMMAND_LABEL", DocContextMenuProperties.DOC_CONTEXT_MENU_NEW_TEXT_BOX);
            addMenuItem("IDS_ADD_FREEHAND_COMMAND_LABEL", DocContextMenuProperties.DOC_CONTEXT_MENU_NEW_FREEHAND);
            addMenuItem("IDS_ADD_SIGNATURE_COMMAND_LABEL", DocContextMenuProperties.DOC_CONTEXT_MENU_NEW_SIGNATURE);
        }

        #endregion
    }
}
