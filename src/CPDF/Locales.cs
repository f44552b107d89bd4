using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace CPDF
{
    /// <summary>
    /// Languages the export service can recognise text in. Codes are handed out in lower case,
    /// e.g. "en-us", and looked up without regard to case.
    /// </summary>
    [DataContract]
    public class Locales
    {
        [DataContract]
        public class Locale
        {
            [DataMember(Name = "code")]
            public string Code { get; set; }

            [DataMember(Name = "name", EmitDefaultValue = false)]
            public string Name { get; set; }
        }

        [DataMember(Name = "locales")]
        public List<Locale> LocalesSerialized
        {
            get;
            set;
        }

        public IEnumerable<string> LocalCodes
        {
            get
            {
                if (LocalesSerialized == null)
                {
                    return Enumerable.Empty<string>();
                }
                return LocalesSerialized.Where(l => !string.IsNullOrEmpty(l.Code)).Select(l => l.Code.ToLowerInvariant());
            }
        }

        /// <summary>
        /// Null for a code that is not in the list or has no name.
        /// </summary>
        public string GetLocaleDisplayName(string code)
        {
            if (LocalesSerialized == null || code == null)
            {
                return null;
            }
            var locale = LocalesSerialized.FirstOrDefault(l => string.Equals(l.Code, code, StringComparison.OrdinalIgnoreCase));
            if (locale == null || string.IsNullOrWhiteSpace(locale.Name))
            {
                return null;
            }
            return locale.Name;
        }
    }
}
