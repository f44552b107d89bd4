/*
 * Wraps Live Connect REST calls made against the v5.0 base address. Every read builds a GET for an
 * endpoint path, and GetData deserializes the JSON body into one of the API data classes. Every
 * request goes through ConfigureRequest, which attaches the access token and the shared error
 * response filter; this includes the delete, the download and the PUT built in Upload. Downloads
 * return the response stream itself instead of parsed data.
 */
using Services.Utils;
using Services.Utils.Http;
using OneDrive.Types;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.Web.Http;

namespace OneDrive.API.REST
{
    public static class LiveAPI
    {
        /// <summary>
        /// Base address that each endpoint path below is combined with.
        /// </summary>
        private static readonly Uri kLiveAPIs = new Uri("https://apis.live.net/v5.0");

        public static Task<UserData> GetUserInfoAsync(string accessToken, CancellationToken cancellationToken)
        {
            return GetData<UserData>("me", accessToken, cancellationToken);
        }

        public static Task<FolderItem> GetRootAsync(string accessToken, CancellationToken cancellationToken)
        {
            return GetData<FolderItem>("me/skydrive", accessToken, cancellationToken);
        }

        public static Task<FolderContents> GetFolderContentsAsync(string accessToken, string id, CancellationToken cancellationToken)
        {
            // The child listing sits under the item's own path, so id "X" requests "X/files".
            return GetData<FolderContents>(String.Format("{0}/files", id), accessToken, cancellationToken);
        }

        public static Task<FolderItem> GetItemInfoAsync(string accessToken, string id, CancellationToken cancellationToken)
        {
            return GetData<FolderItem>(id, accessToken, cancellationToken);
        }

        public static async Task DeleteItemAsync(string accessToken, string id)
        {
            // Delete takes no cancellation token, so once started it runs until the server answers
            // or the call fails.
            var httpDelete = ConfigureRequest(new HttpDelete(kLiveAPIs, id), accessToken);

            // The body is read and discarded; awaiting it keeps the returned task pending until
            // the response has arrived.
            await httpDelete.ReadResponseAsStringAsync();
        }

        public static Task<Windows.Storage.Streams.IInputStream> GetDownload(string accessToken, string id,
                                CancellationToken? cancellationToken = null, IProgress<HttpProgress> progress = null)
        {
            // Content sits under the item path, so id "X" downloads from "X/content"; the optional
            // cancellation and progress arguments are passed straight to the stream read.
            System.String httpGetPath = String.Format("{0}/content", id);
            return ConfigureRequest(new HttpGet(kLiveAPIs, httpGetPath, false), accessToken).ReadResponseAsStreamAsync(cancellationToken, progress);
        }

        /// <summary>
        /// Shared read path: it builds the GET, configures it and deserializes the JSON response
        /// into T. The class constraint fits the reference-type data classes used as T here.
        /// </summary>
        private static async Task<T> GetData<T>(string endpoint, string accessToken, CancellationToken cancellationToken) where T : class
        {
            var httpGet = ConfigureRequest(new HttpGet(kLiveAPIs, endpoint, false), accessToken);
            return await httpGet.ReadResponseAsJSONAsync<T>(cancellationToken);
        }

        /// <summary>
        /// Upload the staged file to Live Connect.
        /// </summary>
        /// <param name="folderID">Live folder ID</param>
        /// <param name="file">Staged file containing data</param>
        /// <param name="fileName">Name of the file in the Live folder (can be different from the data file)</param>
        /// <param name="options">Overwrite options</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <param name="progress">Progress call back</param>
        /// <returns>Upload response as an awaitable task</returns>
        public static async Task<UploadResponse> Upload(string accessToken, string folderID, StorageFile file, string fileName,
                                            OverwriteOptions options, CancellationToken? cancellationToken = null,
                                                        IProgress<HttpProgress> progress = null)
        {
            string overwriteOption;
            // Maps the option to its query value, for example kChooseNewName becomes
            // "ChooseNewName"; kFalse and any value not listed fall through to "false".
            switch (options)
            {
                case OverwriteOptions.kTrue:
                    {
                        overwriteOption = "true";
                        break;
                    }
                case OverwriteOptions.kChooseNewName:
                    {
                        overwriteOption = "ChooseNewName";
                        break;
                    }
                case OverwriteOptions.kFalse:
                default:
                    {
                        overwriteOption = "false";
                        break;
                    }
            }
            // The target name is escaped, so a name holding ? & or # stays one path segment.
            var uploadUri = kLiveAPIs.Append(String.Format("{0}/files/{1}?overwrite={2}&access_token={3}", folderID, Uri.EscapeDataString(fileName), overwriteOption, accessToken));
            // The token is sent in the URI query and is also attached by ConfigureRequest below.
            using (var request = new HttpRequestMessage(HttpMethod.Put, uploadUri))
            {
                using (var stream = await file.OpenSequentialReadAsync())
                {
                    request.Content = new HttpStreamContent(stream);
                    // Awaiting inside both using blocks keeps the request and the file stream open
                    // until the upload response has been read and parsed. They are disposed only
                    // after that.
                    return await (ConfigureRequest(HttpCall.FromMessage(request), accessToken).ReadResponseAsJSONAsync<UploadResponse>(cancellationToken, progress));
                }
            }
        }

        /// <summary>
        /// Attaches the token only when it is non-null, but always installs
        /// ErrorResponseParser.Filter as the response filter. It then returns the same call, so
        /// callers can chain on it.
        /// </summary>
        private static HttpCall ConfigureRequest(HttpCall request, string accessToken)
        {
            if (accessToken != null)
            {
                request.Properties["access_token"] = accessToken;
            }
            request.ResponseFilter = ErrorResponseParser.Filter;
            return request;
        }        
    }
}
