/*
 * Holds the id, name and source fields that LiveAPI.Upload deserializes from the JSON response to
 * its PUT request.
 */
using System.Runtime.Serialization;

namespace OneDrive.API
{
    [DataContract]
    public sealed class UploadResponse
    {
        [DataMember(Name = "id")]
        public string ID { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "source")]
        public string Source { get; set; }
    }
}
