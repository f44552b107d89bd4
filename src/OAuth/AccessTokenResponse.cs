using System;
using System.Runtime.Serialization;

namespace OAuth
{
    /// <summary>
    /// Identity Management API response for an OAuth access token request.
    /// </summary>
    [DataContract]
    public class AccessTokenResponse
    {
        /// <summary>
        /// The token for use as an Authentication header.
        /// </summary>
        [DataMember(Name = "access_token")]
        public string AccessToken
        {
            get;
            set;
        }

        [DataMember(Name = "token_type")]
        public string TokenType
        {
            get;
            set;
        }

        /// <summary>
        /// Length of time (in seconds) that the access token will be valid
        /// </summary>
        [DataMember(Name = "expires_in")]
        public int ExpiresIn
        {
            get;
            set;
        }
        private DateTime mCreatedOn;

        /// <summary>
        /// Runs before the members are filled in. A fresh response gets the local time of receipt,
        /// while a stored copy that has custom-createdOn overwrites it with the saved value.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializing(StreamingContext ctx)
        {
            mCreatedOn = DateTime.Now;
        }

        /// <summary>
        /// A client-side field, not part of the server response; it is persisted so that expiry
        /// survives a round trip through serialization.
        /// </summary>
        [DataMember(Name = "custom-createdOn")]
        public DateTime CreatedOn
        {
            get { return mCreatedOn; }
            set { mCreatedOn = value; }
        }

        public virtual int ExpiresInSeconds
        {
            get
            {
                return ExpiresIn;
            }
        }

        public bool IsExpired
        {
            get
            {
                // Uses local DateTime.Now, the same clock as the creation stamp. A token with
                // ExpiresIn 3600 created at 10:00 counts as expired from 11:00 onward.
                var now = DateTime.Now;
                var expiresIn = ExpiresInSeconds;

                var expiryDate = CreatedOn.AddSeconds(expiresIn);

                return now >= expiryDate;
            }
        }

        [DataMember(Name = "refresh_token")]
        public string RefreshToken
        {
            get;
            set;
        }
    }
}
