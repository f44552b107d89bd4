/*
 * Token response from the Live token endpoint, adding the granted scope and authentication token
 * to the inherited fields.
 */
using OAuth;
using System.Runtime.Serialization;

namespace OneDrive.API.REST
{
    [DataContract]
    public sealed class LiveTokens : AccessTokenResponse
    {
        [DataMember(Name = "scope")]
        public string Scope { get; set; }

        [DataMember(Name = "authentication_token")]
        public string AuthenticationToken { get; set; }
    }
}
