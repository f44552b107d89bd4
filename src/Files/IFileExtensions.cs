using Adobe.Utils;

namespace Files
{
    public static class IFileExtensions
    {
        /// <summary>
        /// Get the file type based on the Mime type, followed by the file extension
        /// </summary>
        public static string GetFileType(this IFile file)
        {
            // The MIME type is consulted first and the file name's extension second.
            return FileTypeUtils.GetFileType(file.MimeType, file.FileName);
        }
    }
}
