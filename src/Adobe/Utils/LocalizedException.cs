/*
 * Builds exceptions whose message is either text looked up by resource id, optionally with a token
 * replaced, or a string the caller has already localized. Each public factory passes its message
 * to one private helper, which picks a constructor depending on whether an inner exception was
 * given; the constructors are private, so these factories are the only way to create one.
 */
using System;
using System.Text;
using static Adobe.Utils.Resources;

namespace Adobe.Utils
{
    sealed class LocalizedException : Exception
    {
        public static LocalizedException FromId(string resourceID, Exception baseException = null)
        {
            string localizedString = ResourceLoader.GetString(resourceID);
            return _FromLocalizedString(localizedString, baseException);
        }

        /// <summary>
        /// Looks up a localized resource by id and replaces the given token with the given text.
        /// </summary>
        /// <param name="resourceID">Resource id string</param>
        /// <param name="token">String to replace</param>
        /// <param name="text">Text replacment string</param>
        public static LocalizedException FromIdWithFormatting(string resourceID, string token, string text, Exception baseException = null)
        {
            string localizedString = ResourceLoader.GetString(resourceID);
            // Replacement is skipped when the token or the looked-up string is null; otherwise
            // every occurrence is replaced, e.g. "Cannot open {0}" with token "{0}" and text
            // "a.pdf" gives "Cannot open a.pdf".
            if (token != null && localizedString != null)
                localizedString = localizedString.Replace(token, text);
            return _FromLocalizedString(localizedString, baseException);
        }

        public static LocalizedException FromLocalizedString(string localizedString, Exception baseException = null)
        {
            return _FromLocalizedString(localizedString, baseException);
        }

        private static LocalizedException _FromLocalizedString(String localizedString, Exception baseException)
        {
            // A null base exception takes the one-argument constructor, leaving InnerException
            // null.
            if (baseException != null)
                return new LocalizedException(localizedString, baseException);
            else
                return new LocalizedException(localizedString);
        }

        private LocalizedException(String localizedString)
            : base(localizedString)
        {
        }

        private LocalizedException(String localizedString, Exception baseException)
            : base(localizedString, baseException)
        {
        }
    }
}
