/*
 * Queries a sending service for tracked files and creates public-sharing parcels over HTTP. Both
 * lookup methods share GetTrackedFiles. That method uses BuildTrackedFilesRequests to split the
 * file IDs into groups of up to kFilesPerChunk and turns each group into one GET through
 * BuildOneTrackedFilesRequest. It then awaits every response and returns the JSON objects in
 * request order for ParcelDictionary to parse. NewPublicParcelRecordAsync instead builds a POST by
 * hand, sends a serialized parcel record addressed to public sharing, and returns an invitation
 * from the reply.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;

using Windows.Web.Http;
using Windows.Web.Http.Headers;
using Windows.Data.Json;

using Services.Utils.Http;
using Adobe.Utils.Serialization;

namespace WelroFen.API
{
    public class SendingServiceAPI
    {
        /// <summary>
        /// Gets descriptive information about a set of tracked files. Incomplete but generalized.
        /// </summary>
        public static async Task<Dictionary<string, List<Parcel>>> GetParcelsAsync (
            BaseURIs baseURIs, 
            string accessToken, string apiClientIdHeader, 
            IEnumerable<string> fileIDs, bool activeOnly, CancellationToken? cancellationToken = null)
        {
            // activeOnly is passed through to every chunked request, so filtering applies to each
            // group of IDs alike.
            var rawResponses = await GetTrackedFiles(baseURIs, accessToken, apiClientIdHeader, fileIDs, activeOnly, cancellationToken);
            return ParcelDictionary.Parse(rawResponses);
        }

        /// <summary>
        /// Gets the active parcelIDs associated with a set of file IDs
        /// </summary>
        public static async Task<HashSet<string>> GetActiveParcelIDsAsync (
            BaseURIs baseURIs, 
            string accessToken, string apiClientIdHeader, 
            IEnumerable<string> fileIDs, CancellationToken? cancellationToken = null)
        {
            // Unlike GetParcelsAsync, this always asks for active files only and reduces the
            // responses to a set of IDs.
            var rawResponses = await GetTrackedFiles(baseURIs, accessToken, apiClientIdHeader, fileIDs, true, cancellationToken);
            return ParcelDictionary.GetIDs(rawResponses);
        }
        
        /*
         * Utility functions
         */

        private const int kFilesPerChunk = 10;  // a guess at a good chunk size

        static async Task<List<JsonObject>> GetTrackedFiles(
            BaseURIs baseURIs,
            string accessToken, string apiClientIdHeader,
            IEnumerable<string> fileIDs, bool activeOnly, CancellationToken? cancellationToken)
        {
            var tasks = BuildTrackedFilesRequests(
                baseURIs, 
                accessToken, apiClientIdHeader, 
                fileIDs, activeOnly, 
                cancellationToken);

            // Every request task is awaited together, so a fault or cancellation in any chunk
            // surfaces here.
            var responses = await Task.WhenAll(tasks);

            var result = new List<JsonObject>(tasks.Count);
            // Once WhenAll has finished, each task has completed, so reading Result does not
            // block. Walking tasks keeps the JSON objects in the same order as the chunks.
            foreach (var task in tasks)
            {
                result.Add(task.Result);
            }

            return result;
        }

        static List<Task<JsonObject>> BuildTrackedFilesRequests(
            BaseURIs baseURIs, string accessToken, string apiClientIdHeader, IEnumerable<string> fileIDs, bool activeOnly, 
            CancellationToken? cancellationToken)
        {
            var task_list = new List<Task<JsonObject>>();

            // One list is reused for every chunk, and its capacity matches the chunk size.
            var chunk = new List<string>(kFilesPerChunk);

            // break the request into chunks to make it manageable
            foreach(var ID in fileIDs)
            {
                chunk.Add(ID);
                // Example: 23 IDs yield two full chunks of 10 here and a partial chunk of 3 below,
                // giving three requests in total.
                if (chunk.Count >= kFilesPerChunk)
                {
                    var new_task = BuildOneTrackedFilesRequest(
                        baseURIs, accessToken, apiClientIdHeader, 
                        chunk, activeOnly).ReadResponseAsJSONObjectAsync(cancellationToken);
                    task_list.Add(new_task);
                    // Clearing is harmless because BuildOneTrackedFilesRequest has already joined
                    // the IDs into a string, so reusing the list does not change requests already
                    // built.
                    chunk.Clear();
                }
            }

            // pick up the partial chunk
            if (chunk.Count > 0)
            {
                // This runs only when IDs remain after the last full chunk.
                var new_task = BuildOneTrackedFilesRequest(
                        baseURIs, accessToken, apiClientIdHeader, 
                        chunk, activeOnly).ReadResponseAsJSONObjectAsync(cancellationToken);
                task_list.Add(new_task);
                chunk.Clear();
            }

            // An empty fileIDs produces an empty list, so GetTrackedFiles then returns no JSON
            // objects.
            return task_list;
        }

        // create one request
        static HttpCall BuildOneTrackedFilesRequest(
            BaseURIs baseURIs, string accessToken, string apiClientIdHeader, IEnumerable<string> fileIDs, bool activeOnly)
        {
            // IDs are joined with semicolons into one path segment, so a, b and c give
            // tracked_files/a;b;c through the format argument.
            var fileIDStr = string.Join(";", fileIDs);
            var trackedFilesRequest = new WelroFenGet(
                baseURIs.SendAPI, accessToken, apiClientIdHeader, 
                "tracked_files/{0}", fileIDStr);
            // The property is set only when true; otherwise it is left out rather than sent as
            // false.
            if (activeOnly)
                trackedFilesRequest.Properties["active_only"] = "true";

            // Error responses go through the shared error parser, matching the filter that
            // WelroFenGet installs by default.
            trackedFilesRequest.ResponseFilter = (resp, request) => Services.Utils.ErrorResponseParser.Filter(resp, request);
            return trackedFilesRequest;
        }
        /// <summary>
        /// Create a new ParcelID with a public parcel record to publicly share the published file(s)
        /// </summary>
        public static async Task<ParcelInvitation> NewPublicParcelRecordAsync (
            BaseURIs baseURIs,
            string accessToken, string apiClientIdHeader,
            IEnumerable<ParcelFile> files, 
            string subject,
            CancellationToken? cancellationToken = null)
        {
            // The headers are set by hand here because HttpPost does not get the defaults that
            // WelroFenGet adds.
            var request = new HttpPost(baseURIs.SendAPI, "/parcels", false);
            request.Headers["x-api-client-id"] = apiClientIdHeader;
            request.Headers["Authorization"] = "Bearer " + accessToken;
            request.Headers["Accept"] = "application/vnd.adobe.skybox+json;version=1";
            request.ResponseFilter = (resp, req) => Services.Utils.ErrorResponseParser.Filter(resp, req);

            // Files is copied into a new list, so the record no longer depends on how the caller's
            // sequence is enumerated.
            var newParcel = new NewParcelRecord 
                {
                	    DeliveryReceipts = false,
                        Files = new List<ParcelFile>(files),
                        Recipients = new[] { "PARCEL_PUBLIC_SHARING" },
                        EmailSubject = (subject != null) ? subject:"" // some calls fail with null, so make it an empty string 
                 };
            // The record is serialized once up front. The filter below only attaches that string
            // as JSON content whenever it builds the outgoing request.
            var serializedContent = SerializationUtils.SerializeToString(newParcel);
            request.RequestFilter = (httpRequest) =>
                {
                    httpRequest.Content = new HttpStringContent(serializedContent);
                    httpRequest.Content.Headers.ContentType  = new HttpMediaTypeHeaderValue ("application/json");
                    return httpRequest;
                };
            var resp = await request.ReadResponseAsJSONAsync<NewParcelResponse>(cancellationToken); 
            // Only the first invitation of the created parcel is returned to the caller.
            return resp.Parcel.Invitations[0];
        }
    }
}
