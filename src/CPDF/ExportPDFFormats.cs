using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;

namespace CPDF
{
    /// <summary>
    /// Formats a PDF can be exported to: each extension maps locale codes to the format's
    /// description in that language, e.g. { "docx": { "en-us": "Word Document" } }.
    /// </summary>
    public class ExportPDFFormats
    {
        private readonly IDictionary<string, IDictionary<string, string>> mMap;

        /// <summary>
        /// A null map gives no formats.
        /// </summary>
        public ExportPDFFormats(IDictionary<string, IDictionary<string, string>> map)
        {
            mMap = map;
        }

        public IDictionary<string, IDictionary<string, string>> Map
        {
            get { return mMap; }
        }

        public IEnumerable<string> Extensions
        {
            get
            {
                if (mMap == null)
                {
                    return Enumerable.Empty<string>();
                }
                return mMap.Keys;
            }
        }

        /// <summary>
        /// The locale is matched without regard to case; null when the format or the locale is
        /// unknown.
        /// </summary>
        public string GetDescription(string ext, string locale)
        {
            IDictionary<string, string> descriptions;
            if (mMap == null || ext == null || locale == null || !mMap.TryGetValue(ext, out descriptions) || descriptions == null)
            {
                return null;
            }
            foreach (var pair in descriptions)
            {
                if (string.Equals(pair.Key, locale, StringComparison.OrdinalIgnoreCase))
                {
                    return pair.Value;
                }
            }
            return null;
        }

        public static ExportPDFFormats Parse(string json)
        {
            // The keys are the formats and locales themselves, so the reply is read as nested
            // dictionaries rather than as a fixed contract.
            var serializer = new DataContractJsonSerializer(typeof(Dictionary<string, Dictionary<string, string>>),
                new DataContractJsonSerializerSettings { UseSimpleDictionaryFormat = true });
            Dictionary<string, Dictionary<string, string>> parsed;
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                parsed = (Dictionary<string, Dictionary<string, string>>)serializer.ReadObject(stream);
            }
            var map = new Dictionary<string, IDictionary<string, string>>();
            if (parsed != null)
            {
                foreach (var pair in parsed)
                {
                    map[pair.Key] = pair.Value;
                }
            }
            return new ExportPDFFormats(map);
        }
    }
}
