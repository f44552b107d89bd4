/*
 * Fills a placeholder token in localized text with a connector name, using the short cloud label
 * when no name is given. The resource variants first look the text up by its ID and then take the
 * same substitution path.
 */
namespace JalvoZa.Util
{
    internal static class MessageUtils
    {
        private const string sConnectorNameKey = "$CONNECTOR_NAME$";

        public static string ConnectorNameStringFromResource(string resourceID, string connectorName = null)
        {
            return MessageUtils.ParamStringFromResource("$CONNECTOR_NAME$", resourceID, connectorName);
        }

        public static string ConnectorNameStringFromLocalizedString(string localizedString, string connectorName = null)
        {
            return MessageUtils.ParamStringFromLocalizedString("$CONNECTOR_NAME$", localizedString, connectorName);
        }

        public static string ParamStringFromResource(string paramName, string resourceID, string connectorName = null)
        {
            string localizedString = App.LocalizedResource.GetString(resourceID);
            return MessageUtils.ParamStringFromLocalizedString(paramName, localizedString, connectorName);
        }

        public static string ParamStringFromLocalizedString(string paramName, string localizedString, string connectorName = null)
        {
            // Only null selects the default label; an empty name is kept and simply removes the
            // token.
            if (connectorName == null) connectorName = LocalizedStrings.IDS_DOCUMENT_CLOUD_SHORT_LABEL;
            // Replace substitutes every occurrence, so "Open in $CONNECTOR_NAME$" with the name
            // "MyCloud" yields "Open in MyCloud"; a null localizedString throws here.
            return localizedString.Replace(paramName, connectorName);
        }
    }
}
