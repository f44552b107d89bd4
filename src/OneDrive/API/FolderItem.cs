/*
 * Describes one item returned by a folder listing or an item lookup, with each property bound to
 * the serialized field named in its DataMember attribute. The extension methods classify an item
 * from its Type string, lowercasing it first so that letter case never matters.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace OneDrive.API
{
    [DataContract]
    public sealed class FolderItem
    {
        [DataMember(Name = "id")]
        public string ID { get; set; }

        [DataMember(Name = "from")]
        public User From { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "parent_id")]
        public string ParentID { get; set; }

        [DataMember(Name = "size")]
        public long Size { get; set; }

        [DataMember(Name = "upload_location")]
        public Uri UploadLocation { get; set; }

        [DataMember(Name = "comments_count")]
        public int CommentsCount { get; set; }

        [DataMember(Name = "comments_enabled")]
        public bool CommentsEnabled { get; set; }

        [DataMember(Name = "is_embeddable")]
        public bool Embeddable { get; set; }

        [DataMember(Name = "count")]
        public int Count { get; set; }

        [DataMember(Name = "link")]
        public Uri Link { get; set; }

        [DataMember(Name = "type")]
        public string Type { get; set; }

        [DataMember(Name = "shared_with")]
        public ShareInfo SharedWith { get; set; }

        /// <summary>
        /// Nullable, so an item that carries no such time can hold null instead of a default date.
        /// </summary>
        [DataMember(Name = "created_time")]
        public DateTime? CreatedTime { get; set; }

        [DataMember(Name = "updated_time")]
        public DateTime? UpdatedTime { get; set; }

        [DataMember(Name = "client_updated_time")]
        public DateTime? ClientUpdatedTime { get; set; }
    }

    internal static class FolderItemExtensions
    {
        /// <summary>
        /// Returns true only for file, photo, video and audio. Folder, album and any unrecognized
        /// type give false, so an item can be neither a file nor a folder. Type must be non-null,
        /// because ToLower is called on it directly.
        /// </summary>
        public static bool IsFile(this FolderItem data)
        {
            switch (data.Type.ToLower())
            {
                case "folder":
                case "album":
                {
                    return false;
                }
                case "file":
                case "photo":
                case "video":
                case "audio":
                {
                    return true;
                }
                default:
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// True only for folder or album in any case; for example "Album" lowercases to "album" and
        /// matches. Like IsFile, it calls ToLower on Type without a null check.
        /// </summary>
        public static bool IsFolder(this FolderItem data)
        {
            var lowercased = data.Type.ToLower();
            if (lowercased == "folder" || lowercased == "album")
            {
                return true;
            }
            return false;
        }

    }
}
