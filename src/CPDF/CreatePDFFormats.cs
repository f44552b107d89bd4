using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Windows.Data.Json;

namespace CPDF
{
    /// <summary>
    /// File extensions the create service converts to PDF. The reply maps each MIME type to its
    /// extensions, e.g. { "application/msword": ["doc", "dot"] }; extensions are kept in lower
    /// case without the dot.
    /// </summary>
    [DataContract]
    public class CreatePDFFormats
    {
        [DataMember(Name = "extensions")]
        public List<string> Extensions
        {
            get;
            set;
        }

        public static CreatePDFFormats Parse(JsonObject jsonObject)
        {
            var extensions = new List<string>();
            foreach (var member in jsonObject)
            {
                if (member.Value.ValueType != JsonValueType.Array)
                {
                    continue;
                }
                foreach (var value in member.Value.GetArray())
                {
                    if (value.ValueType == JsonValueType.String)
                    {
                        AddExtension(extensions, value.GetString());
                    }
                }
            }
            return new CreatePDFFormats { Extensions = extensions };
        }

        private static void AddExtension(List<string> extensions, string extension)
        {
            extension = extension.Trim().TrimStart('.').ToLowerInvariant();
            if (extension.Length > 0 && !extensions.Contains(extension))
            {
                extensions.Add(extension);
            }
        }

        /// <summary>
        /// A name without an extension is never supported.
        /// </summary>
        public bool ContainsExtensionForFilename(string fileName)
        {
            if (Extensions == null || string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            var extension = System.IO.Path.GetExtension(fileName).TrimStart('.');
            return extension.Length > 0 && Extensions.Contains(extension, StringComparer.OrdinalIgnoreCase);
        }
    }
}
