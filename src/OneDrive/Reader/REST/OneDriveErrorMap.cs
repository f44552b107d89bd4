/*
 * Turns exceptions from OneDrive calls into user-facing ones. Being offline becomes the localized
 * network-offline message and an authorization failure becomes the session-expired message.
 * Anything else goes to DexResponseErrorMapper with a lazily created string table.
 * ReaderOneDriveInstance supplies MapError to OneDriveInstance as its error mapper.
 */
using Adobe.Utils;
using JalvoZa;
using JalvoZa.Util;
using Services.Utils;
using Services.Utils.Http;
using System;
using System.Collections.Generic;

namespace OneDrive.Reader.REST
{
    static class OneDriveErrorMap
    {
        private static Dictionary<string, string> sErrorStrings;

        public static Exception MapError(Exception ex)
        {
            if (ExceptionUtils.IsType<NetworkNotConnectedException>(ex))
            {
                var offlineMsg = NetworkCallHelper.GetNetworkOfflineErrorMessage("OneDriveFilesSource");
                return LocalizedException.FromLocalizedString(offlineMsg, ex);
            }

            if (ExceptionUtils.IsType<NotAuthorizedException>(ex))
            {
                return LocalizedException.FromLocalizedString(JalvoZa.LocalizedStrings.IDS_SESSION_EXPIRED, ex);
            }

            return DexResponseErrorMapper.MapException(ex, ErrorStrings);
        }

        /// <summary>
        /// Created on first read and reused afterwards, so every later MapError call hands the
        /// mapper the same dictionary instance.
        /// </summary>
        private static Dictionary<string, string> ErrorStrings
        {
            get
            {
                if (sErrorStrings == null)
                {
                    sErrorStrings = new Dictionary<string, string>();
                }
                return sErrorStrings;
            }
        }
    }
}
