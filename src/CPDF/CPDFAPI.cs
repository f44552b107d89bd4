/*
 * Wraps the conversion service's REST calls. GetBaseURIs reads /base_uris from a master URI into a
 * CPDFBaseURI, and that object's API address roots every other call here. The lookup calls
 * (locales, create formats and export formats) issue GETs with the same Accept and x-api-client-id
 * headers; of these, only the export formats call also sends a bearer token. ExportFromPDF and
 * CreatePDF each fill a ConversionParams and hand it to Convert, which completes the body and
 * posts it as JSON through DexJsonPost. Every request here uses ErrorResponseParser.Filter as its
 * response filter.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CPDF.Impl;
using Services.Utils.Http;

namespace CPDF
{
    /// <summary>
    /// An HttpPost whose JSON body is built by the request filter from Content. The filter reads
    /// Content when it runs, not at construction, so Convert can set Content after creating the
    /// client.
    /// </summary>
    public class DexJsonPost<T> : HttpPost
    {
        public DexJsonPost(Uri baseUri, string endpoint) : base(baseUri, endpoint)
        {
            RequestFilter = request =>
            {
                // Any entry in Request.Properties makes the filter throw InvalidOperationException
                // instead of building the body.
                if (Request.Properties.Count > 0)
                {
                    throw new InvalidOperationException();
                }

                var content = Adobe.Utils.Serialization.SerializationUtils.SerializeToString<T>(Content);
                request.Content = new Windows.Web.Http.HttpStringContent(content);
                // The body's media type is the versioned vendor JSON type with a utf-8 charset,
                // matching the version=1 Accept header that callers set.
                request.Content.Headers.ContentType = new Windows.Web.Http.Headers.HttpMediaTypeHeaderValue("application/vnd.adobe.dex+json;version=1; charset=utf-8");
                return request;
            };
        }

        public T Content { get; set; }
    }

    internal static class CPDFAPI
    {
        /// <summary>
        /// Endpoint paths appended to the API base URI; Convert posts to one of them.
        /// </summary>
        private const string FEATURE_EXPORT_PDF = "/exportpdf";
        private const string FEATURE_CREATE_PDF = "/createpdf";
        /// <summary>
        /// The output_mode values that Convert chooses between, based on destFolderID and tempFile.
        /// </summary>
        private const string OUTPUT_MODE_ASSET = "asset";
        private const string OUTPUT_MODE_TRANSIENT = "transient";

        /// <summary>
        /// CPDFBaseURI has an internal constructor, so this call is how the base URIs passed to the
        /// other methods here are obtained.
        /// </summary>
        public static async Task<CPDFBaseURI> GetBaseURIs(Uri masterUri, string apiClientIdHeader, CancellationToken cancellationToken)
        {
            CPDFBaseURISerialized serialized = (await new HttpGet(masterUri, "/base_uris")
                                    {
                                        Headers =
                                        {
                                            ["Accept"] = "application/vnd.adobe.dex+json;version=1",
                                            ["x-api-client-id"] = apiClientIdHeader,
                                        },
                                        ResponseFilter = Services.Utils.ErrorResponseParser.Filter,
                                    }.ReadResponseAsJSONAsync<CPDFBaseURISerialized>(cancellationToken));
            // Strings that are blank or not absolute URIs become null properties in CPDFBaseURI
            // rather than failing here.
            return new CPDFBaseURI(serialized);
        }

        public static async Task<Locales> GetExportPDFLocales(CPDFBaseURI baseURIs, string apiClientIdHeader, CancellationToken cancellationToken)
        {
            return await new HttpGet(baseURIs.API, "/exportpdf/locales") {
                        Headers =
                        {
                            ["Accept"] = "application/vnd.adobe.dex+json;version=1",
                            ["x-api-client-id"] = apiClientIdHeader,
                        },
                        ResponseFilter = Services.Utils.ErrorResponseParser.Filter,
                    }.ReadResponseAsJSONAsync<Locales>(cancellationToken);
        }

        public static async Task<CreatePDFFormats> GetCreateFormats(CPDFBaseURI baseURIs, string apiClientIdHeader, CancellationToken cancellationToken)
        {
            // The reply is read as a raw JSON object and handed to CreatePDFFormats.Parse, not
            // deserialized into a contract type.
            var jsonObject = await new HttpGet(baseURIs.API, "/createpdf/file_formats") {
                        Headers =
                        {
                            ["Accept"] = "application/vnd.adobe.dex+json;version=1",
                            ["x-api-client-id"] = apiClientIdHeader,
                        },
                        ResponseFilter = Services.Utils.ErrorResponseParser.Filter,
                    }.ReadResponseAsJSONObjectAsync(cancellationToken);
            return CreatePDFFormats.Parse(jsonObject);
        }

        /// <summary>
        /// Unlike the other lookups, this one needs the user's access token. The validated=1 query
        /// is carried inside the endpoint string.
        /// </summary>
        public static async Task<ExportPDFFormats> GetExportFormats(CPDFBaseURI baseURIs, string accessToken, string apiClientIdHeader, CancellationToken cancellationToken)
        {
            string content = await new HttpGet(baseURIs.API, "/exportpdf/target_formats?validated=1") {
                        Headers =
                        {
                            ["Accept"] = "application/vnd.adobe.dex+json;version=1",
                            ["x-api-client-id"] = apiClientIdHeader,
                            ["Authorization"] = $"Bearer {accessToken}",
                        },
                        ResponseFilter = Services.Utils.ErrorResponseParser.Filter,
                    }.ReadResponseAsStringAsync(cancellationToken);
            // The reply is read as plain text, and ExportPDFFormats.Parse builds the result from
            // that string.
            return ExportPDFFormats.Parse(content);
        }

        public static Task<ConversionAsset> ExportFromPDF(
            CPDFBaseURI baseURIs, string accessToken, string apiClientIdHeader,
            string srcAssetID, string destFolderID, string destFileName,
            string fileExtension, string ocrLanguage, bool tempFile,
            CancellationToken cancellationToken)
        {
            // DoOCR is false, and because that member has EmitDefaultValue = false, doOCR is left
            // out of the JSON. ocrLang is still sent whenever ocrLanguage is non-null.
            ConversionParams content = new ConversionParams
            {
                Format = fileExtension,
                Asset = new ConversionAssetInfo
                {
                    Source = srcAssetID,
                },
                DoOCR = false,
                OCRLang = ocrLanguage,
            };
            return Convert(baseURIs, accessToken, apiClientIdHeader, FEATURE_EXPORT_PDF, content, destFolderID,
                destFileName, tempFile, cancellationToken);
        }

        public static Task<ConversionAsset> CreatePDF(
            CPDFBaseURI baseURIs, string accessToken, string apiClientIdHeader,
            string srcAssetID, string destFolderID, string destFileName,
            bool tempFile,
            CancellationToken cancellationToken)
        {
            // Only the source asset is set here; Convert adds the name, flags and output mode.
            ConversionParams content = new ConversionParams
            {
                Asset = new ConversionAssetInfo
                {
                    Source = srcAssetID,
                }
            };
            return Convert(baseURIs, accessToken, apiClientIdHeader, FEATURE_CREATE_PDF, content, destFolderID,
                destFileName, tempFile, cancellationToken);
        }

        public static Task<ConversionAsset> CombinePDF(
            CPDFBaseURI baseURIs, string accessToken, string apiClientIdHeader,
            string[] srcAssetIDs, string destFolderID, string destFileName,
                bool tempFile,
            CancellationToken cancellationToken)
        {
            throw new NotImplementedException("CombinePDF");
        }

        /// <summary>
        /// Completes the caller's ConversionParams in place, posts it to endPoint with the bearer
        /// token, and returns the first asset of the reply.
        /// </summary>
        private static async Task<ConversionAsset> Convert(
            CPDFBaseURI baseURIs, string accessToken, string apiClientIdHeader,
            string endPoint, ConversionParams content, string destFolderID, string destFileName,
            bool tempFile,
            CancellationToken cancellationToken)
        {
            var client = new DexJsonPost<ConversionParams>(baseURIs.API, endPoint)
                    {
                        Headers =
                        {
                            ["Accept"] = "application/vnd.adobe.dex+json;version=1",
                            ["x-api-client-id"] = apiClientIdHeader,
                            ["Authorization"] = $"Bearer {accessToken}",
                        },
                        ResponseFilter = Services.Utils.ErrorResponseParser.Filter,
                    };
            // EmitDefaultValue = false drops sendEmailOnError: false from the JSON, while
            // synchronous: true is written.
            content.Name = destFileName;
            content.SendEmailOnError = false;
            content.Synchronous = true;
            client.Content = content;
            // A destination folder forces asset mode whatever tempFile is. For example,
            // destFolderID "f1" with tempFile true sends destinationFolderId "f1" and output_mode
            // asset. destFolderID null with tempFile true sends output_mode transient and no
            // destinationFolderId.
            if (destFolderID != null)
            {
                content.DestinationFolderID = destFolderID;
                content.OutputMode = OUTPUT_MODE_ASSET;
            }
            else
            {
                content.OutputMode = tempFile ? OUTPUT_MODE_TRANSIENT : OUTPUT_MODE_ASSET;
            }
            // The request filter serializes client.Content when the request is built, so every
            // field set above is included.
            ConversionResponse result = await client.ReadResponseAsJSONAsync<ConversionResponse>(cancellationToken);
            // A reply with no assets is turned into an exception. When several assets come back,
            // only the first is returned.
            if(result.Assets.Count == 0)
            {
                throw new Exception("Empty response");
            }
            return result.Assets[0];
        }
    }
}
