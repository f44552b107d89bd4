/*
 * Identifies the account in a FolderItem's "from" field by name and id.
 */
using System.Runtime.Serialization;

namespace OneDrive.API
{
    [DataContract]
    public sealed class User
    {
        [DataMember(Name = "name")]
        public string Name { get; set; }
        
        [DataMember(Name = "id")]
        public string ID { get; set; }
    }
}
