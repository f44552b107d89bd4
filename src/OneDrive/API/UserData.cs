/*
 * Profile data that LiveAPI.GetUserInfoAsync reads from the "me" endpoint, with each property
 * bound to the field named in its DataMember attribute.
 */
using System;
using System.Runtime.Serialization;

namespace OneDrive.API
{
    [DataContract]
    public sealed class UserData
    {
        [DataMember(Name = "id")]
        public string ID { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }
        
        [DataMember(Name = "first_name")]
        public string FirstName { get; set; }

        [DataMember(Name = "last_name")]
        public string LastName { get; set; }

        [DataMember(Name = "link")]
        public Uri Link { get; set; }

        [DataMember(Name = "gender")]
        public string Gender { get; set; }

        [DataMember(Name = "locale")]
        public string Locale { get; set; }

        /// <summary>
        /// Nullable, so a response without an update time leaves it null.
        /// </summary>
        [DataMember(Name = "updated_time")]
        public DateTime? UpdatedTime { get; set; }
    }
}
