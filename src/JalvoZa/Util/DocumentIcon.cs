/*
 * Maps a file name or path to one of a fixed set of icon image file names by its extension, and
 * falls back to a generic file icon for anything it does not recognise.
 */
using System.IO;
using System;

namespace JalvoZa.Util
{
    internal static class DocumentIcon
    {
        public const string FOLDER_ICON = "mp_folder_icon.png";
        public const string PDF_ICON = "mp_pdf_lt.png";
        public const string TEXT_ICON = "mp_generic_text_type.png";
        public const string IMAGE_ICON = "mp_generic_img_type.png";
        public const string WORD_ICON = "mp_generic_word_type.png";
        public const string SPREADSHEET_ICON = "mp_generic_xcl_type.png";
        public const string PPT_ICON = "mp_generic_ppt_type.png";
        public const string GENERIC_FILE_ICON = "mp_genericfile.png";

        public static string GetForType(string type)
        {
            if (type != null)
            {
                // Path.GetExtension keeps the leading dot and returns an empty string when there
                // is no extension, so "Report.PDF" becomes ".pdf" and "README" matches no case.
                type = Path.GetExtension(type).ToLower();
                switch (type)
                {
                    case ".pdf":
                        return DocumentIcon.PDF_ICON;
                    case ".jpg":
                    case ".jpeg":
                    case ".bmp":
                    case ".gif":
                    case ".png":
                    case ".tif":
                    case ".tiff":
                    case ".psd":
                        return DocumentIcon.IMAGE_ICON;
                    case ".txt":
                    case ".text":
                        return DocumentIcon.TEXT_ICON;
                    case ".rtf":
                    case ".doc":
                    case ".docx":
                        return DocumentIcon.WORD_ICON;
                    case ".ppt":
                    case ".pptx":
                        return DocumentIcon.PPT_ICON;
                    case ".xls":
                    case ".xlsx":
                        return DocumentIcon.SPREADSHEET_ICON;
                }
            }
            // This line is reached for null input, for a missing extension, or for any extension
            // not listed above; FOLDER_ICON is not returned by this method.
            return DocumentIcon.GENERIC_FILE_ICON;
        }

    }
}
