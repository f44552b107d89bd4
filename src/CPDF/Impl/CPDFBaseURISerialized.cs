/*
 * Holds the named service base addresses read through a data contract, one string per key.
 */
using System;
using System.Runtime.Serialization;

namespace CPDF.Impl
{
    [DataContract]
    class CPDFBaseURISerialized
    {
        [DataMember(Name = "api")]
        public String API { get; set; }
        [DataMember(Name = "ims")]
        public String IMS { get; set; }
        [DataMember(Name = "welrofen")]
        public String WelroFen { get; set; }
        [DataMember(Name = "ippsetup")]
        public String IpSetup { get; set; }
        [DataMember(Name = "users")]
        public String Users { get; set; }
        [DataMember(Name = "prefs")]
        public String Prefs { get; set; }
    }
}
