using System.Runtime.Serialization;

namespace CPDF
{
    /// <summary>
    /// Conversions left to the user for each kind of conversion, the "limits/conversions" member of
    /// the user info reply. A count of 0 forbids that conversion; a missing count does not.
    /// </summary>
    [DataContract]
    public class ConversionLimits
    {
        [DataMember(Name = "createpdf", EmitDefaultValue = false)]
        public int? CreatePdfConversions
        {
            get;
            set;
        }

        [DataMember(Name = "exportpdf", EmitDefaultValue = false)]
        public int? ExportPdfConversions
        {
            get;
            set;
        }

        public bool IsCreatePDFAllowed
        {
            get { return CreatePdfConversions != 0; }
        }

        public bool IsExportPDFAllowed
        {
            get { return ExportPdfConversions != 0; }
        }
    }
}
