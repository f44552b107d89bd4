/*
 * Parses JSON strings shaped like the conversion service's replies into the CPDF types and checks
 * the typed values that come out. The tests cover the user's conversion limits and subscriptions,
 * the locale list, the export format table, the stored create-format list and a conversion result.
 * Each test parses its own literal, and nothing is shared between them.
 */
using System.Collections.Generic;
using System.Linq;
using CPDF;
using Services.Utils;
using Xunit;

namespace JalvoZa.Tests.Files
{
    /// <summary>
    /// The conversion service's replies, read the way the app reads them (JsonUtils.ParseJSON for the
    /// contract replies, ExportPDFFormats.Parse for the format table).
    /// </summary>
    public class CpdfRepliesTests
    {
        [Fact]
        public void UserInfoCarriesLimitsAndSubscriptions()
        {
            // The limits sit under a key that contains a slash. The subscription's name, level and
            // state arrive as strings and must come back as the matching enum values. billing_term
            // is present in the input but is never checked.
            var info = JsonUtils.ParseJSON<UserInfo>(
                "{\"limits/conversions\":{\"createpdf\":0,\"exportpdf\":5}," +
                "\"subscriptions\":[{\"subscription_name\":\"PDFPack\",\"subscription_level\":\"Plus\"," +
                "\"subscription_state\":\"Suspended30\",\"billing_term\":\"x\"}]}");

            Assert.Equal(0, info.ConversionLimits.CreatePdfConversions);
            Assert.Equal(5, info.ConversionLimits.ExportPdfConversions);
            var package = Assert.Single(info.Subscriptions);
            Assert.Equal(SubscriptionName.PDFPack, package.SubscriptionName);
            Assert.Equal(SubscriptionLevel.Plus, package.SubscriptionLevel);
            Assert.Equal(SubscriptionState.Suspended30, package.SubscriptionState);
        }

        /// <summary>
        /// Only exportpdf is given. Its 0 blocks export, while the missing createpdf limit still
        /// counts as allowed, so only a limit of exactly zero turns a conversion off.
        /// </summary>
        [Theory]
        [InlineData("{\"exportpdf\":0}", true, false)]
        public void ConversionIsAllowedUnlessItsLimitIsZero(string json, bool create, bool export)
        {
            var limits = JsonUtils.ParseJSON<ConversionLimits>(json);

            Assert.Equal(create, limits.IsCreatePDFAllowed);
            Assert.Equal(export, limits.IsExportPDFAllowed);
        }

        [Fact]
        public void LocalesGiveLowerCaseCodesAndNamesWhateverTheCase()
        {
            // Codes are lowercased when they are read, so "en-US" becomes "en-us". The third
            // locale has no name.
            var locales = JsonUtils.ParseJSON<Locales>(
                "{\"locales\":[{\"code\":\"en-US\",\"name\":\"English\"},{\"code\":\"fr-fr\",\"name\":\"Fran\\u00e7ais\"}," +
                "{\"code\":\"xx-yy\"}]}");

            Assert.Equal(new[] { "en-us", "fr-fr", "xx-yy" }, locales.LocalCodes);
            Assert.Equal("English", locales.GetLocaleDisplayName("en-us"));
            // The lookup ignores case, so "FR-FR" finds the entry stored as "fr-fr". A known code
            // that has no name and an unknown code both return null.
            Assert.Equal("Fran\u00e7ais", locales.GetLocaleDisplayName("FR-FR"));
            Assert.Null(locales.GetLocaleDisplayName("xx-yy"));
            Assert.Null(locales.GetLocaleDisplayName("de-de"));
        }

        [Fact]
        public void ExportFormatsMapExtensionsToDescriptionsPerLocale()
        {
            // The table maps each extension to a set of locale-to-description pairs. Extensions is
            // sorted before comparing because its order is not what is being tested.
            var formats = ExportPDFFormats.Parse(
                "{\"docx\":{\"en-us\":\"Word Document\",\"fr-fr\":\"Document Word\"},\"rtf\":{\"en-us\":\"Rich Text\"}}");

            Assert.Equal(new[] { "docx", "rtf" }, formats.Extensions.OrderBy(e => e));
            // The locale argument is matched regardless of case. A format that lacks the requested
            // locale, or an extension that is not in the table, gives null.
            Assert.Equal("Word Document", formats.GetDescription("docx", "en-US"));
            Assert.Equal("Document Word", formats.GetDescription("docx", "fr-fr"));
            Assert.Null(formats.GetDescription("rtf", "fr-fr"));
            Assert.Null(formats.GetDescription("xlsx", "en-us"));
            // Map exposes the parsed nested lookup directly, keyed by the strings exactly as they
            // appeared in the JSON.
            Assert.Equal("Rich Text", formats.Map["rtf"]["en-us"]);
        }

        [Theory]
        [InlineData("Report.DOCX", true)]
        public void CreateFormatsMatchTheFileExtension(string fileName, bool supported)
        {
            // The stored form of the create formats, as the settings keep it.
            var formats = JsonUtils.ParseJSON<CreatePDFFormats>("{\"extensions\":[\"doc\",\"docx\",\"ppt\"]}");

            // "Report.DOCX" matches the stored "docx", so the extension is taken from the file
            // name and compared without regard to case.
            Assert.Equal(supported, formats.ContainsExtensionForFilename(fileName));
        }

        [Fact]
        public void ConversionReplyGivesTheResultAsset()
        {
            // size is a string in the reply. sourceType's string must map to the kWelroFenId enum
            // member.
            var reply = JsonUtils.ParseJSON<ConversionResponse>(
                "{\"job\":\"j1\",\"assets\":[{\"name\":\"a.docx\",\"mimetype\":\"m\",\"size\":\"12\"," +
                "\"asset\":{\"source\":\"urn:1\",\"sourceType\":\"WelroFenId\"}}]}");

            var asset = Assert.Single(reply.Assets);
            Assert.Equal("a.docx", asset.Name);
            Assert.Equal("urn:1", asset.Asset.Source);
            Assert.Equal(ConvertedAssetInfo.SourceTypeEnum.kWelroFenId, asset.Asset.SourceType);
        }
    }
}
