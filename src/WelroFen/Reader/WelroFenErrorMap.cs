/*
 * Turns exceptions into ones carrying user-facing localized messages, and fits the Func<Exception,
 * Exception> error mapper that NetworkCallInvoker accepts. Offline and not-authorized cases get
 * fixed strings, and every other exception goes through a shared response mapper with a small
 * table of error codes.
 */
using Adobe.Utils;
using JalvoZa.Util;
using WelroFen.API;
using Services.Utils;
using Services.Utils.Http;
using System;
using System.Collections.Generic;

namespace WelroFen.Reader
{
    static class WelroFenErrorMap
    {
        /// <summary>
        /// Stays null until ErrorStrings is first read.
        /// </summary>
        private static Dictionary<string, string> sErrorStrings = null;
                
        public static Exception MapError(Exception ex)
        {
            if (ex.IsType<NetworkNotConnectedException>())
            {
                // The original exception is passed along with each localized message.
                return LocalizedException.FromLocalizedString(NetworkCallHelper.GetNetworkOfflineErrorMessage("WelroFenFileSystem"), ex);
            }
            else if (ex.IsType<NotAuthorizedException>())
            {
                return LocalizedException.FromLocalizedString(JalvoZa.LocalizedStrings.IDS_CLOUD_UNAUTHORIZED, ex); 
            }
            else
            {
                // Every other case falls through to the shared mapper, which receives the code
                // table below.
                return DexResponseErrorMapper.MapException(ex, ErrorStrings);
            }
        }
        
        static Dictionary<string, string> ErrorStrings
        {
            get
            {
                // Built on first read and reused after that.
                if (sErrorStrings == null)
                {
                    sErrorStrings = new Dictionary<string, string>
                    {
                        { "ObjectNotFound", JalvoZa.LocalizedStrings.IDS_CLOUD_FILE_NOT_FOUND},
                        { "FolderNotEmpty", JalvoZa.LocalizedStrings.IDS_CLOUD_DELETE_FOLDER_FORBIDDEN}
                    };
                }

                return sErrorStrings;
            }
        }
    }

}
