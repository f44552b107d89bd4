/*
 * Builds the context-menu entries for a file and binds each entry to a FileOperations call.
 * Delete, export, convert, upload and share entries are created on first use, cached in static
 * fields and handed out again on later calls. The save-as entry is created fresh on each request.
 * Every action except delete first narrows the selection to file view models whose GetFileProc is
 * not null.
 */
namespace HomeScreen {
using global::System;
using global::System.Collections.Generic;
using global::System.Linq;
using global::JalvoZa;
using global::HomeScreen.ViewModel;

    /// <summary>
    /// Helper to build and handle popup menu for file actions 
    /// </summary>
    internal static class FileActionPopup {
        /// <summary>
        /// Each cached entry stays null until its property is first read; from then on the same
        /// instance is returned.
        /// </summary>
        static ViewModel.ContextMenuItem sDeleteContextMenuItem;
        /// <summary>
        /// Shared across all menu builds, so every save-as entry gets a distinct id.
        /// </summary>
        static int sMenuItemCounter;
        static ViewModel.ContextMenuItem sExportContextMenuItem;
        static ViewModel.ContextMenuItem sCreateContextMenuItem;
        static ViewModel.ContextMenuItem sUploadContextMenuItem;
        static ViewModel.ContextMenuItem sShareContextMenuItem;

        /// <summary>
        /// Returns four entries for Document Cloud storage and five otherwise, in this order:
        /// delete, save as, export or convert, upload (if shown), then share.
        /// </summary>
        public static IEnumerable<ViewModel.ContextMenuItem> BuildFileMenu(ViewModel.FileViewModel file) {
            var list = new List<ViewModel.ContextMenuItem>(5);

            list.Add(DeleteContextMenuItem);
            list.Add(SaveAsContextMenuItem);

            // Either check alone is enough: "report.PDF " gives "pdf", and a file with no
            // extension still gets Export if its MIME type is application/pdf.
            if (GetExtensionNoDot(file.FileName) == "pdf" || file.MimeType == "application/pdf")
            {
                list.Add(ExportContextMenuItem);
            }
            else
            {
                list.Add(CreateContextMenuItem);
            }

            // Only show if not Document Cloud folder
            if (file.GetStorageType() != ViewModel.FileBrowserStorageType.ACROBAT)
            {
                list.Add(UploadContextMenuItem);
            }
            list.Add(ShareContextMenuItem);

            return list;
        }

        /// <summary>
        /// Takes the text after the last dot, lower-cased and trimmed, so "a.b.Docx" gives "docx";
        /// a name with no dot or ending in a dot gives null instead of an empty string.
        /// </summary>
        static string GetExtensionNoDot(string fileName) {
            int i = fileName.LastIndexOf('.');
            string ext = i >= 0 ? fileName.Substring(i + 1).ToLower().Trim() : "";
            return ext.Length > 0 ? ext : null;
        }

        /// <summary>
        /// The query is deferred, so it filters the items only when the receiving FileOperations
        /// method enumerates it.
        /// </summary>
        static IEnumerable<ViewModel.FileViewModel> GetActionableFiles(IEnumerable<ViewModel.IFolderItemViewModel> items) {
            return from file in items.OfType<ViewModel.FileViewModel>()
                   where file.GetFileProc != null
                   select file;
        }

        public static ViewModel.ContextMenuItem DeleteContextMenuItem {
            get {
                if (sDeleteContextMenuItem == null) {
                    // Unlike the other actions, delete hands the whole selection to
                    // FolderItemsDelete without filtering it.
                    Action<IEnumerable<ViewModel.IFolderItemViewModel>> a = (files) =>
                        {
                            FileOperations.FolderItemsDelete(files);
                        };
                    sDeleteContextMenuItem = new ViewModel.ContextMenuItem("IDS_COMMAND_DELETE_FILE",
                        LocalizedStrings.IDS_COMMAND_DELETE_FILE, a);
                }
                return sDeleteContextMenuItem;
            }
        }

        static ViewModel.ContextMenuItem SaveAsContextMenuItem {
            get {
                // No caching here: each read builds a new entry, so two builds of the menu never
                // share the save-as instance.
                Action<IEnumerable<ViewModel.IFolderItemViewModel>> a = (files) =>
                    {
                        foreach (var file in GetActionableFiles(files)) {
                            FileOperations.FileSaveAs(file);
                        }
                    };
                // The counter is incremented before use, so the first id is "1", then "2", and so
                // on.
                return new ViewModel.ContextMenuItem((++sMenuItemCounter).ToString(),
                    LocalizedStrings.IDS_COMMAND_SAVE_AS, a);
            }
        }

        static ViewModel.ContextMenuItem ExportContextMenuItem {
            get {
                if (sExportContextMenuItem == null) {
                    Action<IEnumerable<ViewModel.IFolderItemViewModel>> a = (files) =>
                        {
                            FileOperations.FileExport(GetActionableFiles(files));
                        };
                    sExportContextMenuItem = new ViewModel.ContextMenuItem("IDS_COMMAND_EXPORT",
                        LocalizedStrings.IDS_COMMAND_EXPORT, a);
                }
                return sExportContextMenuItem;
            }
        }

        static ViewModel.ContextMenuItem CreateContextMenuItem
        {
            get
            {
                if (sCreateContextMenuItem == null)
                {
                    Action<IEnumerable<ViewModel.IFolderItemViewModel>> a = (files) =>
                    {
						// Offered only for files that BuildFileMenu did not classify as PDF.
						FileOperations.FileConvert(GetActionableFiles(files));
                    };
                    sCreateContextMenuItem = new ViewModel.ContextMenuItem("IDS_COMMAND_CONVERT",
                        LocalizedStrings.IDS_COMMAND_CONVERT, a);
                }
                return sCreateContextMenuItem;
            }
        }

        static ViewModel.ContextMenuItem UploadContextMenuItem
        {
            get
            {
                if (sUploadContextMenuItem == null)
                {
                    Action<IEnumerable<ViewModel.IFolderItemViewModel>> a = (files) =>
                    {
						FileOperations.FileUpload(GetActionableFiles(files));
                    };
                    // The label's $CONNECTOR_NAME$ placeholder is replaced once, when the entry is
                    // first built, and the cached text is reused after that.
                    sUploadContextMenuItem = new ViewModel.ContextMenuItem("IDS_COMMAND_UPLOAD",
                        LocalizedStrings.IDS_COMMAND_UPLOAD.Replace("$CONNECTOR_NAME$", LocalizedStrings.IDS_DOCUMENT_CLOUD_SHORT_LABEL), a);
                }
                return sUploadContextMenuItem;
            }
        }

        static ViewModel.ContextMenuItem ShareContextMenuItem
        {
            get
            {
                if (sShareContextMenuItem == null)
                {
                    Action<IEnumerable<ViewModel.IFolderItemViewModel>> a = (files) =>
                    {
						// Like export and upload, this passes only the filtered files to
						// FileOperations.
						FileOperations.SharePublicLink(GetActionableFiles(files));
                    };
                    sShareContextMenuItem = new ViewModel.ContextMenuItem("IDS_COMMAND_SHARE",
                        LocalizedStrings.IDS_COMMAND_SHARE, a);
                }
                return sShareContextMenuItem;
            }
        }
    }
}
