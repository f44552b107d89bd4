using System;
using Adobe.Utils;

namespace Files.Storage
{
    /// <summary>
    /// Turns the failures a file creation can meet into messages for the user; anything else maps
    /// to null so the caller rethrows the original.
    /// </summary>
    internal static class IOExceptionMapper
    {
        private const int ERROR_HANDLE_DISK_FULL = unchecked((int)0x80070027);
        private const int ERROR_DISK_FULL = unchecked((int)0x80070070);
        private const int ERROR_INVALID_NAME = unchecked((int)0x8007007B);
        private const int ERROR_BAD_PATHNAME = unchecked((int)0x800700A1);

        public static Exception MapException(Exception ex)
        {
            if (ex is UnauthorizedAccessException)
            {
                return LocalizedException.FromLocalizedString(JalvoZa.LocalizedStrings.IDS_ERR_CANT_SAVE, ex);
            }
            switch (ex.HResult)
            {
                case ERROR_INVALID_NAME:
                case ERROR_BAD_PATHNAME:
                    return LocalizedException.FromLocalizedString(JalvoZa.LocalizedStrings.IDS_INVALID_INPUT_NAME_ALERT_MESSAGE, ex);
                case ERROR_DISK_FULL:
                case ERROR_HANDLE_DISK_FULL:
                    return LocalizedException.FromLocalizedString(JalvoZa.LocalizedStrings.IDS_ERR_FILE_SAVE_ERROR, ex);
                default:
                    return null;
            }
        }
    }
}
