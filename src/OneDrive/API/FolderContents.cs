/*
 * Holds the item list of a folder listing, read from its "data" field.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OneDrive.API
{
    [DataContract]
    public sealed class FolderContents
    {
        [DataMember(Name = "data")]
        public List<FolderItem> Data { get; set; }
    }
}
