using System;
using System.Linq;
using Windows.Storage;
using System.IO;

namespace Adobe.Utils {
    internal static class FileTypeUtils {
      
        /// <summary>
        /// Matching is exact and case-sensitive, with no parameters such as charset; anything
        /// unlisted gives null.
        /// </summary>
        public static string /*?*/ GetExtensionForMimeType(string mimeType) {
            if (mimeType == null)
                return null;

            switch (mimeType) {
                case "application/pdf":
                    return ".pdf";
                case "application/msword":
                    return ".doc";
                case "application/vnd.openxmlformats-officedocument.wordprocessingml.document":
                    return ".docx";
                case "application/vnd.ms-excel":
                    return ".xls";
                case "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet":
                    return ".xlsx";
                case "application/vnd.ms-powerpoint":
                    return ".ppt";
                case "application/vnd.openxmlformats-officedocument.presentationml.presentation":
                    return ".pptx";
                case "image/jpeg":
                    return ".jpg";
                case "image/gif":
                    return ".gif";
                case "image/png":
                    return ".png";  
                case "image/tiff":
                    return ".tif";
                case "image/bmp":
                    return ".bmp";
                case "image/vnd.adobe.photoshop":
                    return ".psd";
                case "text/plain":
                    return ".txt";
                default:
                    return null;
            }
        }

        /// <summary>
        /// First check mime type to determine file typ, and if mime type isn't valid then 
        /// parse back to extracting extension from file name.
        /// 
        /// Also used to determine file name based mime type in couple of places!
        /// </summary>
        /// <param name="mimeType"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string /*?*/ GetFileType(string mimeType, string fileName) {
            // A known MIME type wins over the name's extension, so "a.txt" with "application/pdf"
            // gives ".pdf".
            string fileType = GetExtensionForMimeType(mimeType);
            if (fileType == null) {
                // Guess file type from name.
                fileType = Path.GetExtension(fileName).ToLower();
                // A name with no extension yields an empty string, which is turned into null so
                // callers see one "unknown" value.
                if (String.IsNullOrWhiteSpace(fileType)) {
                    // None of the mime types (including the file extension) are helping to determine file type;
                    fileType = null;
                }
            }

            return fileType;
        }
    }
}
