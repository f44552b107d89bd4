/*
 * Declares the data contracts for parcel JSON, where each DataMember name gives the wire field
 * name. Parcel, ParcelFile and ParcelInvitation describe parcels as they are read. NewParcelRecord
 * is a body shape written with EmitDefaultValue off, and NewParcelResponse wraps a single Parcel
 * under the parcel key.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Runtime.Serialization;
using Services.Utils;
using Services.Utils.Http;
using Windows.Storage;
using Windows.Data.Json;

namespace WelroFen.API
{
    [DataContract]
    internal class NewParcelResponse
    {
        [DataMember(Name = "parcel")]
        public Parcel Parcel { get; set; }
    }

    /// <summary>
    /// Every value-type member is nullable, so a field absent from the JSON stays null instead of
    /// reading as false or a default date, and readers must check HasValue before use.
    /// </summary>
    [DataContract]
    public class Parcel
    {
        [DataMember(Name = "branding_enabled")]
        public bool? BrandingEnabled { get; set; }
        [DataMember(Name = "branding_logo_id")]
        public string BrandingLogoID { get; set; }
        [DataMember(Name = "created")]
        public DateTime? Created { get; set; }
        [DataMember(Name = "date_sent")]
        public DateTime? DateSent { get; set; }
        [DataMember(Name = "delivery_receipts")]
        public bool? DeliveryReceipts { get; set; }
        [DataMember(Name = "email_message")]
        public string EMailMessage { get; set; }
        [DataMember(Name = "email_subject")]
        public string EMailSubject { get; set; }
        /// <summary>
        /// Typed only as Object, so no field names are mapped for the event entries.
        /// </summary>
        [DataMember(Name = "events")]
        public List<Object> Events { get; set; }
        /// <summary>
        /// Uses the same ParcelFile type as NewParcelRecord.Files, so a file list read here can be
        /// placed in a new record without conversion.
        /// </summary>
        [DataMember(Name = "files")]
        public List<ParcelFile> Files { get; set; }
        [DataMember(Name = "include_message")]
        public bool? IncludeMessage { get; set; }
        [DataMember(Name = "invitations")]
        public List<ParcelInvitation> Invitations { get; set; }
        [DataMember(Name = "is_active")]
        public bool? IsActive { get; set; }
        [DataMember(Name = "is_migrated")]
        public bool? IsMigrated { get; set; }
        [DataMember(Name = "is_transitional")]
        public bool? IsTransitional { get; set; }
        [DataMember(Name = "locale")]
        public string Locale { get; set; }
        [DataMember(Name = "parcel_id")]
        public string ParcelID { get; set; }
        [DataMember(Name = "sender_name")]
        public string SenderName { get; set; }
        [DataMember(Name = "respond_back")]
        public bool? RespondBack { get; set; }
        [DataMember(Name = "sender_email")]
        public string SenderEMail { get; set; }
    }

    [DataContract]
    public class ParcelFile
    {
        [DataMember(Name = "name")]
        public string Name { get; set; }
        [DataMember(Name = "id")]
        public string ID { get; set; }
        [DataMember(Name = "content_type")]
        public string ContentType { get; set; }
        /// <summary>
        /// Unsigned and nullable, so an absent size stays null, distinct from a zero-byte file.
        /// </summary>
        [DataMember(Name = "size")]
        public UInt64? Size { get; set; }
    }

    [DataContract]
    public class ParcelInvitation
    {
        [DataMember(Name = "delivery_receipt_sent")]
        public bool? DeliveryReceiptSent {get; set;}
        /// <summary>
        /// Kept as object, so the individual counts get no names or types here.
        /// </summary>
        [DataMember(Name = "event_counts")]
        public object EventCounts { get; set; }
        [DataMember(Name = "invitation_id")]
        public string InvitationID { get; set; }
        [DataMember(Name = "is_public")]
        public bool? IsPublic { get; set; }
        [DataMember(Name = "parcel_id")]
        public string ParcelID { get; set; }
        [DataMember(Name = "preview_url")]
        public string PreviewURL { get; set; }
        [DataMember(Name = "recipient_email")]
        public string RecipientEMail { get; set; }
    }

    /// <summary>
    /// With EmitDefaultValue = false, every member left null is omitted from the written JSON
    /// instead of being sent as null. A record with only Recipients and Files set therefore
    /// serializes just the recipients and files fields.
    /// </summary>
    [DataContract]
    internal class NewParcelRecord
    {
        [DataMember(Name = "delivery_receipts", EmitDefaultValue = false)]
        public bool? DeliveryReceipts { get; set; }
        [DataMember(Name = "files", EmitDefaultValue = false)]
        public IList<ParcelFile> Files { get; set; }
        [DataMember(Name = "recipients", EmitDefaultValue = false)]
        public string[] Recipients { get; set; }
        [DataMember(Name = "expiration", EmitDefaultValue = false)]
        public DateTime? Expiration { get; set; }
        [DataMember(Name = "email_subject", EmitDefaultValue = false)]
        public string EmailSubject { get; set; }
        [DataMember(Name = "email_message", EmitDefaultValue = false)]
        public string EmailMessage { get; set; }
    }
}
