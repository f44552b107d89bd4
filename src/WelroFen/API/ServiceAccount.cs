/*
 * Data contract for one service entry, holding its code, status and level under the JSON keys
 * serviceCode, serviceStatus and serviceLevel.
 */
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace WelroFen.API
{
    /// <summary>
    /// Service content for Skybox Service Account API.
    /// </summary>
    [DataContract]
    public class ServiceAccount
    {
        [DataMember(Name = "serviceCode")]
        public string Code
        {
            get;
            set;
        }

        [DataMember(Name = "serviceStatus")]
        public string Status
        {
            get;
            set;
        }

        [DataMember(Name = "serviceLevel")]
        public string Level
        {
            get;
            set;
        }
    }
}
