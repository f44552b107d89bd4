/*
 * Turns account data read by a data-contract serializer into typed subscription details. The
 * serializer fills the raw string and list members named in DataMember attributes. The
 * unattributed properties then map those raw values on each read: plan name, level, billing term
 * and state become enums, and blank strings become null. UserInfo wraps the conversion limits and
 * the list of SubscriptionPackage items, and UserEntitlement carries two product flags. No state
 * is shared beyond the deserialized members themselves.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using CPDF.Impl;
using Adobe.Utils;
using ADMS.Measurement;
using WelroFen.API;
using WelroFen.Session;
using WelroFen.Instance;
using Services.Utils;
using Services.Utils.Http;
using Windows.Security.Cryptography.Core;

namespace CPDF
{
    /// <summary>
    /// One subscription entry; every typed property is computed on each read from its matching
    /// *Serialized string, so changing the raw value changes the typed value immediately.
    /// </summary>
    [DataContract]
    public class SubscriptionPackage
    {
        /// <summary>
        /// The match is exact and case-sensitive: "AcrobatPlus" maps to AcrobatPlus, but
        /// "acrobatplus", null or any unlisted name falls to Unknown, so a new server value needs a
        /// new case here.
        /// </summary>
        public SubscriptionName SubscriptionName
        {
            get
            {
                switch (SubscriptionNameSerialized)
                {
                    case "AcrobatPlus":
                        return CPDF.SubscriptionName.AcrobatPlus;
                    case "AcrobatStd":
                        return CPDF.SubscriptionName.AcrobatStd;
                    case "ESignGlobal":
                        return CPDF.SubscriptionName.ESignGlobal;
                    case "ESignEnterprise":
                        return CPDF.SubscriptionName.ESignEnterprise;
                    case "PDFPack":
                        return CPDF.SubscriptionName.PDFPack;
                    case "ExportPDF":
                        return CPDF.SubscriptionName.ExportPDF;
                    case "SendNow":
                        return CPDF.SubscriptionName.SendNow;
                    case "CreatePDF":
                        return CPDF.SubscriptionName.CreatePDF;
                    case "FormsCentral":
                        return CPDF.SubscriptionName.FormsCentral;
                    case "Files":
                        return CPDF.SubscriptionName.Files;
                    default:
                        return CPDF.SubscriptionName.Unknown;
                }
            }
        }

        /// <summary>
        /// A null or unlisted level, including other casings such as "vip", yields Unknown rather
        /// than throwing.
        /// </summary>
        public SubscriptionLevel SubscriptionLevel
        {
            get
            {
                switch (SubscriptionLevelSerialized)
                {
                    case "Free":
                        return CPDF.SubscriptionLevel.Free;
                    case "Basic":
                        return CPDF.SubscriptionLevel.Basic;
                    case "Plus":
                        return CPDF.SubscriptionLevel.Plus;
                    case "Premium":
                        return CPDF.SubscriptionLevel.Premium;
                    case "VIP":
                        return CPDF.SubscriptionLevel.VIP;
                    default:
                        return CPDF.SubscriptionLevel.Unknown;
                }
            }
        }

        /// <summary>
        /// Empty or whitespace-only strings are returned as null, so callers only need to test for
        /// null; for example "  " becomes null while "abc" is returned unchanged.
        /// </summary>
        public string SubRef
        {
            get
            {
                if (string.IsNullOrWhiteSpace(SubRefSerialized))
                {
                    return null;
                }

                return SubRefSerialized;
            }
        }

        /// <summary>
        /// Same blank-to-null rule as SubRef.
        /// </summary>
        public string BizSource
        {
            get
            {
                if (string.IsNullOrWhiteSpace(BizSourceSerialized))
                {
                    return null;
                }

                return BizSourceSerialized;
            }
        }

        /// <summary>
        /// A missing or unrecognised term such as "Yearly" maps to Unknown.
        /// </summary>
        public BillingTerm BillingTerm
        {
            get
            {
                switch (BillingTermSerialized)
                {
                    case "Monthly":
                        return CPDF.BillingTerm.Monthly;
                    case "AnnualBilledMonthly":
                        return CPDF.BillingTerm.AnnualBilledMonthly;
                    case "AnnualBilledAnnually":
                        return CPDF.BillingTerm.AnnualBilledAnnually;
                    default:
                        return CPDF.BillingTerm.Unknown;
                }
            }
        }

        /// <summary>
        /// Both "Active" and "ACTIVE" map to Active; every other casing of the other states, and
        /// null, maps to Unknown.
        /// </summary>
        public SubscriptionState SubscriptionState
        {
            get
            {
                switch (SubscriptionStateSerialized)
                {
                    case "Active":
                    case "ACTIVE":
                        return CPDF.SubscriptionState.Active;
                    case "Suspended":
                        return CPDF.SubscriptionState.Suspended;
                    case "Suspended30":
                        return CPDF.SubscriptionState.Suspended30;
                    case "Closed":
                        return CPDF.SubscriptionState.Closed;
                    case "Stopped":
                        return CPDF.SubscriptionState.Stopped;
                    default:
                        return CPDF.SubscriptionState.Unknown;
                }
            }
        }

        /// <summary>
        /// EmitDefaultValue = false leaves this key out when the value is null, which the getter
        /// above then reads as Unknown.
        /// </summary>
        [DataMember(Name = "subscription_name", EmitDefaultValue = false)]
        public string SubscriptionNameSerialized
        {
            get;
            set;
        }

        [DataMember(Name = "subscription_level", EmitDefaultValue = false)]
        public string SubscriptionLevelSerialized
        {
            get;
            set;
        }

        [DataMember(Name = "sub_ref", EmitDefaultValue = false)]
        public string SubRefSerialized
        {
            get;
            set;
        }

        [DataMember(Name = "biz_source", EmitDefaultValue = false)]
        public string BizSourceSerialized
        {
            get;
            set;
        }

        [DataMember(Name = "billing_term", EmitDefaultValue = false)]
        public string BillingTermSerialized
        {
            get;
            set;
        }

        [DataMember(Name = "subscription_state", EmitDefaultValue = false)]
        public string SubscriptionStateSerialized
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Read-only views over the members the serializer fills; both stay null if their keys are
    /// absent from the input.
    /// </summary>
    [DataContract]
    public class UserInfo
    {
        public ConversionLimits ConversionLimits
        {
            get
            {
                return ConversionLimitsSerialized;
            }
        }

        /// <summary>
        /// Returns the deserialized List itself typed as IReadOnlyList, so it can be null and no
        /// copy is made.
        /// </summary>
        public IReadOnlyList<SubscriptionPackage> Subscriptions
        {
            get
            {
                return SubscriptionsSerialized;
            }
        }

        /// <summary>
        /// The key name is the literal string "limits/conversions", slash included, not a nested
        /// path.
        /// </summary>
        [DataMember(Name = "limits/conversions")]
        public ConversionLimits ConversionLimitsSerialized
        {
            get;
            set;
        }

        [DataMember(Name = "subscriptions")]
        public List<SubscriptionPackage> SubscriptionsSerialized
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Two product flags; a missing key leaves the bool at false.
    /// </summary>
    [DataContract]
    public class UserEntitlement
    {
        [DataMember(Name = "acrobat_pro")]
        public bool AcrobatPro
        {
            get;
            set;
        }

        [DataMember(Name = "acrobat_std")]
        public bool AcrobatStd
        {
            get;
            set;
        }
    }
}
