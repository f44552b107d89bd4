/*
 * Builds an offline message for a file source and shows it as a hint popup at the bottom, naming
 * the source's connector when one is known.
 */
using JalvoZa.Controls;

namespace JalvoZa.Util
{
    internal static class NetworkCallHelper
    {
        public static void ShowNetworkWarning(string fileSourceID)
        {
            ARHintPopup.ShowLocalized(GetNetworkOfflineErrorMessage(fileSourceID), null, ARHintPopup.PositionType.Bottom);
        }

        public static string GetNetworkOfflineErrorMessage(string fileSourceID)
        {
            string connectorName = HomeScreen.ViewModel.FileBrowserStorageType.GetForFileSourceID(fileSourceID).ConnectorName;
            // Without a connector name, the generic offline resource string is used; otherwise,
            // the connector name replaces its token in the cloud-offline text.
            if (connectorName == null)
            {
                return App.LocalizedResource.GetString("IDS_OFFLINE");
            }
            return LocalizedStrings.IDS_CLOUD_OFFLINE.Replace("$CONNECTOR_NAME$", connectorName);
        }
    }
}
