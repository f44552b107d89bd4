/*
 * Declares the data contracts for conversion requests and replies exchanged as JSON.
 * ConversionParams is what Convert serializes and posts; ConversionResponse and its
 * ConversionAsset entries are what it reads back. Many request members use EmitDefaultValue =
 * false, so null strings, false booleans and zero integers are left out of the body rather than
 * sent. The two asset info classes map their sourceType strings to enums by exact, case-sensitive
 * match.
 */
using System.Collections.Generic;
using Windows.Data.Json;
using Windows.Data.Xml.Dom;
using System.Runtime.Serialization;

namespace CPDF
{
    [DataContract]
    public class ConversionResponse
    {
        [DataMember(Name = "job")]
        public string Job { get; set; }

        [DataMember(Name = "assets")]
        public List<ConversionAsset> Assets { get; set; }
    }

    [DataContract]
    public class ConversionAsset
    {
        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "mimetype")]
        public string MimeType { get; set; }

        /// <summary>
        /// Size arrives as a string and is not converted to a number here.
        /// </summary>
        [DataMember(Name = "size")]
        public string Size { get; set; }
        
        [DataMember(Name = "asset")]
        public ConvertedAssetInfo Asset { get; set; }
    }

    [DataContract]
    public sealed class ConvertedAssetInfo
    {
        [DataMember(Name = "source")]
        public string Source { get; set; }

        /// <summary>
        /// The raw string is kept as received; SourceType below derives the enum from it.
        /// </summary>
        [DataMember(Name = "sourceType")]
        public string SourceTypeString { get; set; }

        public enum SourceTypeEnum
        {
            kNotSet = -1,
            kWelroFenId = 0
        }

        /// <summary>
        /// Any source type string other than "WelroFenId", including null, maps to kNotSet.
        /// </summary>
        public SourceTypeEnum SourceType
        {
            get
            {
                switch (SourceTypeString)
                {
                    case "WelroFenId":
                        {
                            return SourceTypeEnum.kWelroFenId;
                        }
                    default:
                        {
                            return SourceTypeEnum.kNotSet;
                        }
                }
            }
        }
    }


    /// <summary>
    /// Internal request body. ExportFromPDF or CreatePDF fills one instance, and Convert completes
    /// it before serialization.
    /// </summary>
    [DataContract]
    sealed class ConversionParams
    {
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "sendEmailOnError", EmitDefaultValue = false)]
        public bool SendEmailOnError { get; set; }

        [DataMember(Name = "synchronous", EmitDefaultValue = false)]
        public bool Synchronous { get; set; }

        [DataMember(Name = "output_mode", EmitDefaultValue = false)]
        public string OutputMode { get; set; }

        /// <summary>
        /// Asset lacks EmitDefaultValue = false, so it is always written, even as null.
        /// </summary>
        [DataMember(Name = "asset")]
        public ConversionAssetInfo Asset { get; set; }

        [DataMember(Name = "destinationFolderId", EmitDefaultValue = false)]
        public string DestinationFolderID { get; set; }

        // Export PDF request body
        [DataMember(Name = "format", EmitDefaultValue = false)]
        public string Format { get; set; }

        [DataMember(Name = "doOCR", EmitDefaultValue = false)]
        public bool DoOCR { get; set; }

        [DataMember(Name = "ocrLang", EmitDefaultValue = false)]
        public string OCRLang { get; set; }

        [DataMember(Name = "imageParams", EmitDefaultValue = false)]
        public ExportImageParams ImageParams { get; set; }
    }

    [DataContract]
    public sealed class ConversionAssetInfo
    {
        [DataMember(Name = "source")]
        public string Source { get; set; }

        [DataMember(Name = "sourceType", EmitDefaultValue = false)]
        public string SourceTypeString { get; set; }

        /// <summary>
        /// These numeric values never reach the JSON; only the strings held in SourceTypeString do.
        /// </summary>
        public enum SourceTypeEnum
        {
            kNotSet = -1,
            kTransient = 1,
            kURL = 2
        }

        public SourceTypeEnum SourceType
        {
            get
            {
                // Matching is case-sensitive, so "transient" or "url" read as kNotSet.
                switch (SourceTypeString)
                {
                    case "Transient":
                        {
                            return SourceTypeEnum.kTransient;
                        }
                    case "URL":
                        {
                            return SourceTypeEnum.kURL;
                        }
                    default:
                        {
                            return SourceTypeEnum.kNotSet;
                        }
                }
            }
            set
            {
                // Setting kNotSet, or any value without a case, leaves sourceType null, and
                // EmitDefaultValue = false then omits it from the JSON. Getter and setter
                // round-trip only for kTransient and kURL.
                string sourceType = null;
                switch (value)
                {
                    case SourceTypeEnum.kTransient:
                        {
                            sourceType = "Transient";
                            break;
                        }
                    case SourceTypeEnum.kURL:
                        {
                            sourceType = "URL";
                            break;
                        }
                }
                SourceTypeString = sourceType;
            }
        }
    }

    /// <summary>
    /// Every member is an int with EmitDefaultValue = false, so a member left at 0 is omitted. The
    /// JSON names start with a capital letter while the property names do not.
    /// </summary>
    [DataContract]
    sealed class ExportImageParams
    {
        [DataMember(Name = "ResolutionDPI", EmitDefaultValue = false)]
        public int resolutionDPI { get; set; }

        [DataMember(Name = "MaxDimension", EmitDefaultValue = false)]
        public int maxDimension { get; set; }

        [DataMember(Name = "JpegQuality", EmitDefaultValue = false)]
        public int jpegQuality { get; set; }

        [DataMember(Name = "DrawAnnotations", EmitDefaultValue = false)]
        public int drawAnnotations { get; set; }

        [DataMember(Name = "UseTransparentBackground", EmitDefaultValue = false)]
        public int useTransparentBackground { get; set; }

        [DataMember(Name = "PageRanges", EmitDefaultValue = false)]
        public int pageRanges { get; set; }
    }
}
