/*
 * Carries an item's "shared_with" access setting as plain text.
 */
using System.Runtime.Serialization;

namespace OneDrive.API
{
    [DataContract]
    public sealed class ShareInfo
    {
        [DataMember(Name = "access")]
        public string Access { get; set; }
    }
}
