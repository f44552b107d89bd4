/*
 * Identifies subscription products by number, 1 through 10, with -1 marking a name that is not
 * recognized.
 */
namespace CPDF
{
    public enum SubscriptionName
    {
        Unknown = -1,
        AcrobatPlus = 1,
        AcrobatStd = 2,
        ESignGlobal = 3,
        ESignEnterprise = 4,
        PDFPack = 5,
        ExportPDF = 6,
        SendNow = 7,
        CreatePDF = 8,
        FormsCentral = 9,
        Files = 10

    }
}
