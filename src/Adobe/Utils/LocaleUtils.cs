/*
 * Maps the current culture to a short language tag, falling back to "en" for any language not in
 * the fixed list. Chinese is the only case that uses the full culture name: a caller-supplied
 * formatter turns zh-CN and zh-TW into the tag form it needs, and the result is lower-cased.
 */
using System;
using System.Globalization;

namespace Adobe.Utils
{
    public static class LocaleUtils
    {
        public static string GetLocale()
        {
            Func<string, string> func = (cultureInfoName) =>
            {
                // Only these two culture names are kept, so zh-CN yields "zh-cn"; any other
                // Chinese culture yields null and ends up as "en".
                if (cultureInfoName == "zh-CN" || cultureInfoName == "zh-TW")
                {
                    return cultureInfoName;
                }

                return null;
            };

            return _GetLocale(func);
        }

        public static string GetLocaleAndroid()
        {
            Func<string, string> func = (cultureInfoName) =>
            {
                switch(cultureInfoName)
                {
                    // After lower-casing, these become "zh-rcn" and "zh-rtw".
                    case "zh-CN": return "zh-rCN";
                    case "zh-TW": return "zh-rTW";
                    default: return null;
                }
            };

            return _GetLocale(func);
        }

        private static string _GetLocale(Func<string, string> zhFormatter)
        {
            var cultureInfo = CultureInfo.CurrentCulture;

            //http://www.loc.gov/standards/iso639-2/php/code_list.php
            string iso2Code = cultureInfo.TwoLetterISOLanguageName;

            switch (iso2Code)
            {
                case "cs":
                case "da":
                case "de":
                case "en":
                case "es":
                case "fi":
                case "fr":
                case "it":
                case "ja":
                case "ko":
                case "nb":
                case "nl":
                case "pl":
                case "pt":
                case "ru":
                case "sv":
                case "tr":
                    // Listed languages return their two-letter code as-is, for example "de" for
                    // any German culture.
                    return iso2Code;
                case "zh":
                    string formatted = zhFormatter(cultureInfo.Name);

                    if (formatted != null)
                    {
                        return formatted.ToLower();
                    }

                    // A null from the formatter breaks out to the "en" fallback below.
                    break;
            }

            return "en";
        }
    }
}
