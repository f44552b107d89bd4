/*
 * Wraps a cloud storage service's REST endpoints as static async calls for discovering hosts,
 * reading folder and asset metadata, downloading, uploading, moving, renaming, flagging and
 * deleting items. Every call except GetBaseURIs takes a BaseURIs value obtained from GetBaseURIs,
 * and its API, Download and Upload members choose which host each request goes to. Reads go
 * through WelroFenGet or WelroFenHead and parse JSON. Writes build HttpPost, HttpPostMultiPart or
 * HttpCall requests that carry the client id header and a bearer token, then turn status codes
 * into results or into exceptions from ErrorResponseParser. ETags read from downloads, folder
 * reads and modifications are what HasAssetETagChanged and ModifyFile take back in for conditional
 * requests.
 */
using WelroFen.Serialize;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Web.Http;
using Services.Utils.Http;
using static Services.Utils.Http.HttpCall;
using static Services.Utils.Http.HttpCallExtensions;
using static Services.Utils.ErrorResponseParser;
using Adobe.Utils;
using Adobe.Utils.Serialization;
using Services.Utils;
using WelroFen;

namespace WelroFen.API
{
    public static class WelroFenAPI
    {
        /// <summary>
        /// Passes a null access token and reads "base_uris" from the master URI, then wraps the
        /// parsed hosts in BaseURIs for every later call.
        /// </summary>
        public static async Task<BaseURIs> GetBaseURIs(Uri masterUri, string apiClientIdHeader, CancellationToken? cancellationToken = default(CancellationToken?))
        {
            return new BaseURIs(
                await new WelroFenGet(masterUri, null, apiClientIdHeader, "base_uris").ReadResponseAsJSONAsync<BaseURISerialized>(cancellationToken)
            );
        }

        /// <summary>
        /// Reads the "root" metadata from the API host and keeps only its ID; the other parsed
        /// fields are dropped.
        /// </summary>
        public static async Task<string> GetWelroFenRoot(BaseURIs baseURIs, string accessToken, string apiClientIdHeader, CancellationToken? cancellationToken = default(CancellationToken?))
        {
            MetaDataSerialized metaData = await new WelroFenGet(baseURIs.API, accessToken, apiClientIdHeader, "root").ReadResponseAsJSONAsync<MetaDataSerialized>(cancellationToken);

            return metaData.ID;
        }

        /// <summary>
        /// Adds a "metadata" property listing the wanted fields (name, content type, size, created,
        /// modified, preview URL). The ETag is taken from welroFenGet.Response only after the JSON
        /// read has been awaited, so it belongs to the same response as the metadata.
        /// </summary>
        public static async Task<FolderAsset> GetFolderAssets(BaseURIs baseURIs, string accessToken , string apiClientIdHeader , string folderId , CancellationToken? cancellationToken = default(CancellationToken?))
        {
            var welroFenGet = new WelroFenGet(baseURIs.API, accessToken, apiClientIdHeader, "folders/{0}", folderId);
            welroFenGet.Properties["metadata"] = "name,content_type,size,created,modified,preview_url";

            var metaData = await welroFenGet.ReadResponseAsJSONAsync<MetaDataSerialized>(cancellationToken);
            var etag = GetETag(welroFenGet.Response);

            return new FolderAsset(metaData, etag);
        }

        /// <summary>
        /// Holds an open response stream plus its ETag, and the caller owns it. Dispose releases
        /// the stream and nulls both fields, and the null check makes a second Dispose call do
        /// nothing.
        /// </summary>
        public class Download : IDisposable
        {
            public Stream stream;
            public string eTag;

            #region IDisposable Support

            public void Dispose()
            {
                if (stream != null)
                    stream.Dispose();
                stream = null;
                eTag = null;
            }
            #endregion
        }

        /// <summary>
        /// Fetches "session/download_token" from the API host using the bearer token. GetDownload
        /// and HasAssetETagChanged both call it on every use, because nothing here caches the
        /// token.
        /// </summary>
        private static async Task<string> GetDownloadToken(BaseURIs baseURIs, string accessToken, string apiClientIdHeader, CancellationToken? cancellationToken)
        {
            var downloadToken = await new WelroFenGet(baseURIs.API, accessToken, apiClientIdHeader, "session/download_token").ReadResponseAsJSONAsync<DownloadToken>(cancellationToken);

            return downloadToken.Token;
        }

        /// <summary>
        /// Makes two requests: a token fetch, then the asset GET on the Download host. The optional
        /// progress reporter is passed through to the raw HTTP read.
        /// </summary>
        public static async Task<WelroFenAPI.Download> GetDownload(BaseURIs baseURIs, string accessToken, string apiClientIdHeader, string assetId, CancellationToken? cancellationToken = default(CancellationToken?), IProgress<Windows.Web.Http.HttpProgress> progress = null)
        {
            var token = await GetDownloadToken(baseURIs, accessToken, apiClientIdHeader, cancellationToken);
            var welroFenGet = new WelroFenGet(baseURIs.Download, null, apiClientIdHeader, "assets/{0}", assetId);
            // The download host takes a short-lived download token instead of the bearer access
            // token, which is why the access token passed to WelroFenGet is null and the token is
            // fetched first on every call.
            welroFenGet.Headers["Authorization"] = "Download " + token;
            // AsStreamForRead adapts the Windows Runtime response stream to a System.IO.Stream, so
            // the Download caller reads it like any other .NET stream.
            var stream = (await welroFenGet.ReadResponseAsStreamAsync(cancellationToken, progress)).AsStreamForRead();
            var eTag = GetETag(welroFenGet.Response);

            return new Download { stream = stream, eTag = eTag };
        }

        /// <summary>
        /// Asks for the metadata key "all", so the whole metadata set arrives in one
        /// MetaDataSerialized rather than one key per request.
        /// </summary>
        public static Task<MetaDataSerialized> GetAssetMetaData(BaseURIs baseURIs, string accessToken, string apiClientIdHeader, string assetId, CancellationToken? cancellationToken = default(CancellationToken?))
            =>
            new WelroFenGet(baseURIs.API, accessToken, apiClientIdHeader, "assets/{0}/metadata/{1}", assetId, "all").ReadResponseAsJSONAsync<MetaDataSerialized>(cancellationToken);

        /// <summary>
        /// Returns null when the response has no ETag header. Otherwise every "-gzip" substring is
        /// removed, so a header value of "\"abc-gzip\"" comes back as "\"abc\"".
        /// </summary>
        static string GetETag(HttpResponseMessage response)
        {
            if (response.Headers.ContainsKey("ETag"))
            {
                var eTag = response.Headers["ETag"];
                return eTag.Replace("-gzip", ""); // Remove gzip compression endpoint suffix.
            }

            return null;
        }

        /// <summary>
        /// Same endpoint shape as GetAssetMetaData but with a single key. The body is parsed as
        /// MetaData&lt;T&gt; and only its Value is returned, so T must match the JSON type stored
        /// under that key.
        /// </summary>
        public async static Task<T> GetAssetMetaDataValue<T>(BaseURIs baseURIs, string accessToken, string apiClientIdHeader, string assetId, string key, CancellationToken? cancellationToken = default(CancellationToken?))
        {
            var meta = await new WelroFenGet(baseURIs.API, accessToken, apiClientIdHeader, "assets/{0}/metadata/{1}", assetId, key).ReadResponseAsJSONAsync<MetaData<T>>(cancellationToken);
            return meta.Value;
        }

        /// <summary>
        /// A move is done by writing the "parent_id" metadata key with the target folder ID, and
        /// autoRename goes in the same MetaData body.
        /// </summary>
        public static Task<RenameResponse> MoveItem(BaseURIs baseURIs, string accessToken, string apiClientIdHeader, string itemID , string newFolderID , bool autoRename, CancellationToken? cancellationToken = default(CancellationToken?))
        {
            var serializedContent = SerializationUtils.SerializeToString(new MetaData<string>(newFolderID, autoRename));
            return SetMetaDataFromContent(baseURIs, accessToken, apiClientIdHeader, itemID, "parent_id", serializedContent, cancellationToken);
        }

        /// <summary>
        /// Same path as MoveItem but writes the "name" key with the new name.
        /// </summary>
        public static Task<RenameResponse> RenameItem(BaseURIs baseURIs, string accessToken, string apiClientIdHeader, string itemID, string newName, bool autoRename, CancellationToken? cancellationToken = default(CancellationToken?))
        {
            var serializedContent = SerializationUtils.SerializeToString(new MetaData<string>(newName, autoRename));
            return SetMetaDataFromContent(baseURIs, accessToken, apiClientIdHeader, itemID, "name", serializedContent, cancellationToken);
        }

        /// <summary>
        /// Uses the one-argument MetaData&lt;bool&gt; constructor, so no autoRename flag is sent.
        /// The RenameResponse that SetMetaDataFromContent produces is hidden behind the plain Task
        /// return type.
        /// </summary>
        public static Task MarkItemAsFavorite(BaseURIs baseURIs, string accessToken, string apiClientIdHeader, string itemID, bool isFavorite , CancellationToken? cancellationToken = default(CancellationToken?))
        {
            var serializedContent = SerializationUtils.SerializeToString(new MetaData<bool>(isFavorite));
            return SetMetaDataFromContent(baseURIs, accessToken, apiClientIdHeader, itemID, "favorite", serializedContent, cancellationToken);
        }

        /// <summary>
        /// POSTs the already serialized JSON to /assets/{id}/metadata/{key} on the API host. No
        /// ResponseFilter is set, so this method handles the statuses itself. A 200 with a body is
        /// parsed into RenameResponse, a 200 with an empty body or a 204 returns null, and any
        /// other status throws. Callers must be ready for null.
        /// </summary>
        static async Task<RenameResponse> SetMetaDataFromContent(BaseURIs baseURIs, string accessToken, string apiClientIdHeader, string id , string key , string serializedContent , CancellationToken? cancellationToken = default(CancellationToken?))
        {

            var endpoint = string.Format("/assets/{0}/metadata/{1}", id, key);
            var httpCall = new HttpPost(baseURIs.API, endpoint, true) {
                Headers = {
                    ["x-api-client-id"] = apiClientIdHeader ,
                    ["Authorization"] = "Bearer " + accessToken ,
                    ["Accept"] = "application/vnd.adobe.skybox+json;version=1"
                },
                RequestFilter = (HttpRequestMessage httpRequest) => {
                    // The body is attached inside RequestFilter, on the outgoing message. Setting
                    // ContentType afterwards replaces HttpStringContent's default text/plain with
                    // the vendor JSON type and a UTF-8 charset.
                    httpRequest.Content = new Windows.Web.Http.HttpStringContent(serializedContent);
                    httpRequest.Content.Headers.ContentType = new Windows.Web.Http.Headers.HttpMediaTypeHeaderValue("application/vnd.adobe.dex+json;version=1; charset=utf-8");
                    return httpRequest;
                }
            };
            var response = await httpCall.ReadRawResponseAsync(cancellationToken);

            switch (response.StatusCode)
            {
                case HttpStatusCode.Ok:
                    {
                        var responseContent = await response.Content.ReadAsStringAsync();
                        // A 200 whose body is empty or only whitespace is treated the same as 204
                        // instead of being sent to the JSON parser.
                        if (string.IsNullOrWhiteSpace(responseContent))
                            return null; 
                        return JsonUtils.ParseJSON<RenameResponse>(responseContent);
                    }
                case HttpStatusCode.NoContent:
                    return null;
                default:
                    throw await ErrorResponseParser.MakeException(response);
            }
        }
        
        /// <summary>
        /// Sends a HEAD request with If-None-Match set to the known ETag. A 304 means the asset
        /// still matches, so the method returns false. A 200 means it differs, so it returns true.
        /// Any other status throws. A fresh download token is fetched first, so each check costs
        /// two requests.
        /// </summary>
        public async static Task<bool> HasAssetETagChanged(BaseURIs baseURIs, string accessToken, string apiClientIdHeader, string assetId, string eTag, CancellationToken? cancellationToken = default(CancellationToken?))
        {
            var token = await GetDownloadToken(baseURIs, accessToken, apiClientIdHeader, cancellationToken);
            var welroFenHead = new WelroFenHead(baseURIs.Download, null, apiClientIdHeader, "assets/{0}", assetId)
            {
                Headers = {
                    ["Authorization"] = "Download " + token ,
                    ["If-None-Match"] = eTag
                }
            };
            var response = await welroFenHead.ReadRawResponseAsync(cancellationToken);

            switch (response.StatusCode)
            {
                case HttpStatusCode.NotModified:
                    return false;
                case HttpStatusCode.Ok:
                    return true;
                default:
                    throw await ErrorResponseParser.MakeException(response);
            }
        }

        /// <summary>
        /// Replaces an existing asset's content with a multipart POST to assets/{id} on the Upload
        /// host. If-Match is added only when eTag is non-null, so a null eTag sends no
        /// precondition. A 204 is the only success, and it returns the new ETag, or null if the
        /// header is missing.
        /// </summary>
        public async static Task<string> ModifyFile(BaseURIs baseURIs, string accessToken , string apiClientIdHeader , string assetId , StorageFile file , string eTag, CancellationToken? cancellationToken = default(CancellationToken?))
        {
            var cancellationTokenValue = cancellationToken.GetValueOrDefault(CancellationToken.None);

            var endpoint = string.Format("assets/{0}", assetId);
            var httpCall = new HttpPostMultiPart(baseURIs.Upload, endpoint, "mixed", true);
            httpCall.Headers["x-api-client-id"] = apiClientIdHeader;
            httpCall.Headers["Authorization"] = "Bearer " + accessToken;
            if (eTag != null)
                httpCall.Headers["If-Match"] = eTag;
            httpCall.ResponseFilter = ErrorResponseParser.Filter;
            // The file part is always labelled application/pdf. Its content-disposition name is
            // set to "file" only after AddFileSection has created the part.
            var fileContent = await httpCall.AddFileSection(file, "application/pdf", "form-data", file.Name);

            // Checks for cancellation after the file has been read into the request and before it
            // is sent.
            cancellationTokenValue.ThrowIfCancellationRequested();
            fileContent.Headers.ContentDisposition.Name = "file";

            var response = await httpCall.ReadRawResponseAsync(cancellationToken: cancellationTokenValue);
            switch (response.StatusCode)
            {
                case HttpStatusCode.NoContent:
                    break;
                case HttpStatusCode.PreconditionFailed: // Already uploaded
                    // A 412 from the If-Match check is turned into a localized error here rather
                    // than the generic parsed exception.
                    throw LocalizedException.FromId("IDS_CLOUD_UPLOAD_ALREADY_UPLOADED_ERROR");
                default:
                    throw await ErrorResponseParser.MakeException(response);
            }
            return GetETag(response);
        }

        /// <summary>
        /// Creates a new asset under parentId. A null parentId or fileName throws
        /// NullReferenceException before any request is built. errorIfExists chooses OnDupName:
        /// true sends "error" and false sends "auto_rename".
        /// </summary>
        public async static Task<RenameResponse> WriteFile(BaseURIs baseURIs, string accessToken , string apiClientIdHeader , string parentId , string fileName, StorageFile file , bool errorIfExists , CancellationToken? cancellationToken = default(CancellationToken?), IProgress<Windows.Web.Http.HttpProgress> progress = null)
        {
            if (parentId == null || fileName == null)
                throw new NullReferenceException();

            var cancellationTokenValue = cancellationToken.GetValueOrDefault(CancellationToken.None);

            var endpoint = "/assets";
            HttpPostMultiPart httpCall = new HttpPostMultiPart(baseURIs.Upload, endpoint, "mixed", false);

            httpCall.Headers["x-api-client-id"] = apiClientIdHeader;
            httpCall.Headers["Authorization"] = "Bearer " + accessToken;
            httpCall.Headers["Accept"] = "application/vnd.adobe.skybox+json;version=1";
            httpCall.ResponseFilter = ErrorResponseParser.Filter;
 
            var metaDataSerialized = new MetaDataSerialized{
                Name = fileName,
                ParentId = parentId,
                OnDupName = errorIfExists ? "error" : "auto_rename",
                IgnoreContentType = true
            };
            var jsonContent = SerializationUtils.SerializeToString(metaDataSerialized);
            // Adds the metadata JSON part before the file part and names it "metadata", so the
            // parts go out in that order.
            IHttpContent httpContent = httpCall.AddStringSection(jsonContent, "application/vnd.adobe.skybox+json;version=1; charset=utf-8", "form-data");
            httpContent.Headers.ContentDisposition.Name = "metadata";
            var fileContent = await httpCall.AddFileSection(file, "application/pdf", "form-data", fileName);

            cancellationTokenValue.ThrowIfCancellationRequested();
            fileContent.Headers.ContentDisposition.Name = "file";
            // Unlike ModifyFile, the response is parsed straight into RenameResponse, and the
            // caller's progress reporter is passed along for the upload.
            return await httpCall.ReadResponseAsJSONAsync<RenameResponse>(cancellationToken, progress);
        }

        /// <summary>
        /// Works like WriteFile but posts to /unmanaged, with parentId optional, no OnDupName, and
        /// only the new item's ID returned. When fileName is null, the StorageFile's own name is
        /// used for both the metadata and the file part.
        /// </summary>
        public async static Task<string> WriteUnmanagedFile(BaseURIs baseURIs, string accessToken, string apiClientIdHeader, StorageFile file, string parentId = null, string fileName = null, CancellationToken? cancellationToken = default(CancellationToken?), IProgress<Windows.Web.Http.HttpProgress> progress = null)
        {
            var cancellationTokenValue = cancellationToken.GetValueOrDefault(CancellationToken.None);

            var endpoint = "/unmanaged";
            HttpPostMultiPart httpCall = new HttpPostMultiPart(baseURIs.Upload, endpoint, "mixed", false);

            httpCall.Headers["x-api-client-id"] = apiClientIdHeader;
            httpCall.Headers["Authorization"] = "Bearer " + accessToken;
            httpCall.Headers["Accept"] = "application/vnd.adobe.skybox+json;version=1";
            httpCall.ResponseFilter = ErrorResponseParser.Filter;

            if (fileName == null)
                fileName = file.Name;
            var metaDataSerialized = new MetaDataSerialized
            {
                Name = fileName,
                IgnoreContentType = true,
                ParentId = parentId
            };
            var jsonContent = SerializationUtils.SerializeToString(metaDataSerialized);
            IHttpContent httpContent = httpCall.AddStringSection(jsonContent, "application/vnd.adobe.skybox+json;version=1; charset=utf-8", "form-data");
            httpContent.Headers.ContentDisposition.Name = "metadata";
            // Passes a null content type for the file part, where WriteFile uses application/pdf.
            var fileContent = await httpCall.AddFileSection(file, null, "form-data", fileName);

            cancellationTokenValue.ThrowIfCancellationRequested();
            fileContent.Headers.ContentDisposition.Name = "file";
            var postResponse = await httpCall.ReadResponseAsJSONAsync<PostUnmanagedResponse>(cancellationToken, progress);
            return postResponse.ID;
        }

        /// <summary>
        /// Chooses the folders/ or assets/ path from isFolder. This method takes no cancellation
        /// token and sends with CancellationToken.None, so a delete cannot be cancelled by the
        /// caller.
        /// </summary>
        public async static Task DeleteItem(BaseURIs baseURIs, string accessToken, string apiClientIdHeader , string id , bool isFolder)
        {
            var endpoint = ApiHelper.MakeEndpoint(isFolder ? "folders/{0}" : "assets/{0}", id);

            HttpCall httpCall = new HttpCall(baseURIs.API, endpoint, HttpMethod.Delete) {
                Headers = {
                    ["Authorization"] = "Bearer " + accessToken ,
                    ["x-api-client-id"] = apiClientIdHeader
                }
            };
            var httpResponse = await httpCall.ReadRawResponseAsync(CancellationToken.None);
            // Only 204 counts as success. The Forbidden and NotFound labels fall into the default
            // branch, so they throw the same parsed exception as every other status.
            switch (httpResponse.StatusCode)
            {
                case HttpStatusCode.NoContent:
                    break;
                case HttpStatusCode.Forbidden:
                case HttpStatusCode.NotFound:
                default:
                    throw await ErrorResponseParser.MakeException(httpResponse);
            }
        }
    }
}
