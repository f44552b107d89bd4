/*
 * Declares data contracts for service replies: a rename result with optional details about the
 * original name and any duplicate, a reply holding an sc_id, and a helper that tests for the
 * duplicate case.
 */
using System;
using System.Runtime.Serialization;
using WelroFen.Serialize;

namespace WelroFen.API
{
    [DataContract]
    public sealed class RenameResponse
    {
        /// <summary>
        /// With EmitDefaultValue false, null members are left out when writing, and absent keys
        /// read back as null.
        /// </summary>
        [DataMember(Name = "id",EmitDefaultValue = false)]
        public String ID { get; set; }

        [DataMember(Name = "renamed_to", EmitDefaultValue = false)]
        public String RenamedTo { get; set; }

        [DataMember(Name = "renamed_details", EmitDefaultValue = false)]
        public RenamedDetails RenamedDetails { get; set; }
    }

    [DataContract]
    public sealed class PostUnmanagedResponse
    {
        [DataMember(Name = "sc_id", EmitDefaultValue = false)]
        public String ID { get; set; }
    }

    public static class RenameResponseExt
    {
        /// <summary>
        /// True only when both RenamedDetails and its DuplicateOf are present. The first null check
        /// short-circuits, so a reply without details yields false instead of throwing.
        /// </summary>
        public static Boolean IsDuplicate(this RenameResponse response)
        {
            return (response.RenamedDetails != null) && (response.RenamedDetails.DuplicateOf != null);
        }
    }
    
    [DataContract]
    public sealed class RenamedDetails
    {
        [DataMember(Name = "original_name", EmitDefaultValue = false)]
        public String OriginalName { get; set; }

        [DataMember(Name = "duplicate_of", EmitDefaultValue = false)]
        public DuplicateFileInfo DuplicateOf { get; set; }
    }
    
       
    [DataContract]
    public sealed class DuplicateFileInfo
    {
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public String ID { get; set; }

        [DataMember(Name = "object_type", EmitDefaultValue = false)]
        public String ObjectType { get; set; }
    }
}
