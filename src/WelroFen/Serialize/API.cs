/*
 * Declares the data contracts that map service JSON keys onto properties: per-asset metadata that
 * nests child entries for folders, the base URI strings, a download token and a generic
 * single-value wrapper. Metadata entries are classified by object_type through two extension
 * methods, and other API classes copy these objects into read-only public types.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using WelroFen.Serialize;

namespace WelroFen.Serialize
{
    /// <summary>
    /// Nullable value types let an absent key stay null rather than becoming 0 or a minimum date,
    /// and FileMetaData passes that null on as is.
    /// </summary>
    [DataContract]
    public sealed class MetaDataSerialized
    {
        [DataMember(Name = "created", EmitDefaultValue = false)]
        public DateTime? Created { get; set; }

        [DataMember(Name = "content_type", EmitDefaultValue = false)]
        public String ContentType { get; set; }

        [DataMember(Name = "created_by_client", EmitDefaultValue = false)]
        public String CreatedByClient { get; set; }

        [DataMember(Name = "favorite", EmitDefaultValue = false)]
        public String Favorite { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public String ID { get; set; }

        [DataMember(Name = "last_access", EmitDefaultValue = false)]
        public DateTime? LastAccess { get; set; }

        [DataMember(Name = "last_pagenum", EmitDefaultValue = false)]
        public int? LastPagenum { get; set; }

        [DataMember(Name = "md5_digest", EmitDefaultValue = false)]
        public String Md5Digest { get; set; }

        /// <summary>
        /// Child entries have the same shape, so listings can nest. FolderAsset treats a null list
        /// as empty.
        /// </summary>
        [DataMember(Name = "members", EmitDefaultValue = false)]
        public List<MetaDataSerialized> Members { get; set; }

        [DataMember(Name = "modified", EmitDefaultValue = false)]
        public DateTime? Modified { get; set; }

        [DataMember(Name = "name", EmitDefaultValue = false)]
        public String Name { get; set; }

        [DataMember(Name = "next_pagekey", EmitDefaultValue = false)]
        public int? NextPagekey { get; set; }

        [DataMember(Name = "object_type", EmitDefaultValue = false)]
        public String ObjectType { get; set; }

        [DataMember(Name = "page_count", EmitDefaultValue = false)]
        public int? PageCount { get; set; }

        [DataMember(Name = "parent_id", EmitDefaultValue = false)]
        public String ParentId { get; set; }

        [DataMember(Name = "preview_url", EmitDefaultValue = false)]
        public String PreviewUrl { get; set; }

        [DataMember(Name = "shared", EmitDefaultValue = false)]
        public int? Shared { get; set; }

        [DataMember(Name = "size", EmitDefaultValue = false)]
        public UInt64? Size { get; set; }

        [DataMember(Name = "source", EmitDefaultValue = false)]        
        public String Source { get; set; }

        [DataMember(Name = "tags", EmitDefaultValue = false)]
        public List<String> Tags { get; set; }

        [DataMember(Name = "on_dup_name", EmitDefaultValue = false)]
        public String OnDupName { get; set; }

        /// <summary>
        /// A plain bool with EmitDefaultValue false is omitted whenever it is false, so the key is
        /// written only when true.
        /// </summary>
        [DataMember(Name = "ignore_content_type", EmitDefaultValue = false)]
        public bool IgnoreContentType { get; set; }
    }

    /// <summary>
    /// Both checks lower-case ObjectType before comparing, so "File" and "FILE" match. ObjectType
    /// must be set, since a null value makes ToLower throw. A value matching neither leaves both
    /// false, and FolderAsset then skips the entry.
    /// </summary>
    internal static class MetaDataSerializedExtensions
    {
        public static Boolean IsFile(this MetaDataSerialized data)
        {
            return data.ObjectType.ToLower().Equals("file");
        }

        public static Boolean IsFolder(this MetaDataSerialized data)
        {
            return data.ObjectType.ToLower().Equals("folder");
        }
    }

    /// <summary>
    /// A missing key leaves its property null, and BaseURIs turns it into a null Uri, as it does
    /// for blank or malformed strings.
    /// </summary>
    [DataContract]
    internal sealed class BaseURISerialized
    {
        [DataMember(Name = "api")]
        public String API { get; set; }

        [DataMember(Name = "upload")]
        public String Upload { get; set; }

        [DataMember(Name = "download")]
        public String Download { get; set; }

        [DataMember(Name = "rendition")]
        public String Rendition { get; set; }

        [DataMember(Name = "send_api")]
        public String SendAPI { get; set; }

        [DataMember(Name = "ims")]
        public String IMS { get; set; }

        [DataMember(Name = "users")]
        public String Users { get; set; }

        [DataMember(Name = "prefs")]
        public String Prefs { get; set; }
    }

    [DataContract]
    internal sealed class DownloadToken
    {
        [DataMember(Name = "download_token")]
        public String Token { get; set; }
    }

    /// <summary>
    /// Wraps replies whose payload sits under a single value key; T decides how that payload is
    /// read, for example a plain string.
    /// </summary>
    [DataContract]
    internal sealed class Metadata<T>
    {
        [DataMember(Name = "value")]
        public T Value { get; set; }
    }
}
