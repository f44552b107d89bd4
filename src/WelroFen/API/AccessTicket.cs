/*
 * Extends the token response with the user's profile fields and service accounts, read from the
 * JSON keys named on each member. It also reports expiry in seconds instead of the base value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using OAuth;

namespace WelroFen.API
{
    [DataContract]
    public sealed class AccessTicket : AccessTokenResponse
    {
        [DataMember(Name = "displayName")]
        public String DisplayName { get; set; }

        [DataMember(Name = "email")]
        public String EMail { get; set; }

        [DataMember(Name = "first_name")]
        public String FirstName  { get; set; }

        [DataMember(Name = "last_name")]
        public String LastName { get; set; }

        [DataMember(Name = "serviceAccounts")]
        public List<ServiceAccount> ServiceAccounts { get; set; }

        /// <summary>
        /// The getter below uses integer division, so 3600000 gives 3600 and 1999 gives 1.
        /// </summary>
        [DataMember(Name = "userId")]
        public String AcrobatUserId { get; set; }
        /// <summary>
        /// Returns the expires-in in seconds (instead of milliseconds).
        /// </summary>
        public override int ExpiresInSeconds { get{ return ExpiresIn / 1000; } }
    }
}
