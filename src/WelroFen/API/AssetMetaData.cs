using System;
using WelroFen.Serialize;

namespace WelroFen.API
{
    /// <summary>
    /// Base for folder listing entries; only the ID and name are copied from the serialized form,
    /// and both may be null.
    /// </summary>
    public class AssetMetaData
    {
        internal AssetMetaData(MetaDataSerialized serialized)
        {
            ID = serialized.ID;
            Name = serialized.Name;
        }

        /// <summary>
        /// The unique ID of the asset.
        /// </summary>
        public readonly String ID;
        /// <summary>
        /// The name of the asset relative to its folder.
        /// </summary>
        public readonly String Name;
    }

    public sealed class FileMetaData : AssetMetaData
    {
        /// <summary>
        /// Dates, size and content type stay nullable because the service may leave them out of a
        /// reply.
        /// </summary>
        internal FileMetaData(MetaDataSerialized serialized)
            : base(serialized)
        {
            CreatedDate = serialized.Created;
            ModifiedDate = serialized.Modified;
            Size = serialized.Size;
            ContentType = serialized.ContentType;
        }

        /// <summary>
        /// The date on which the file was created.
        /// </summary>
        public readonly DateTime? CreatedDate;
        /// <summary>
        /// The date on which the file was last modified.
        /// </summary>
        public readonly DateTime? ModifiedDate;
        /// <summary>
        /// The size in bytes of the file.
        /// </summary>
        public readonly UInt64? Size;
        /// <summary>
        /// The type of MIME content stored in this file.
        /// </summary>
        public readonly String ContentType;
    }

    /// <summary>
    /// Adds nothing to the base; the type alone tells a listing entry apart as a folder.
    /// </summary>
    public sealed class FolderMetaData : AssetMetaData
    {
        internal FolderMetaData(MetaDataSerialized serialized)
            : base(serialized)
        {
        }
    }
}
