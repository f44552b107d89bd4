using System;
using System.Threading.Tasks;
using System.Threading;

using Services.Utils.Http;

namespace WelroFen.API
{
    /// <summary>
    /// Shared base for GET and HEAD. isHead picks the verb, and the headers and error filter are
    /// the same for both.
    /// </summary>
    public class WelroFenHeadGet : HttpGet
    {
        public WelroFenHeadGet(bool isHead, Uri baseUri, string accessToken, string apiClientIdHeader, string endpoint, params string[] args)
            : base(baseUri, MakeEndpoint(endpoint, args), isHead)
        {
            Request.Headers["Accept"] = "application/vnd.adobe.skybox+json;version=1";
            // The client-id and Authorization headers are added only when their values are
            // non-null, so a call without credentials can still be built.
            if(apiClientIdHeader != null)
                Request.Headers["x-api-client-id"] = apiClientIdHeader;
            if (accessToken != null)
                Request.Headers["Authorization"] = "Bearer " + accessToken; 
            ResponseFilter = (resp,request) => Services.Utils.ErrorResponseParser.Filter(resp,request);
        }


        /// <summary>
        /// The endpoint is treated as a format string only when args are given. Without args,
        /// literal braces in the endpoint are left untouched instead of causing a FormatException.
        /// </summary>
        public static string MakeEndpoint(string endpoint, string[] args)
        {
            if (args.Length > 0)
                return string.Format(endpoint, args);
            return endpoint;
        }
    }

    public static class WelroFenHttpCallUtils  
    {

        /// <summary>
        /// Unwraps a response shaped as {"value": ...} and returns only the inner value.
        /// </summary>
        public static async Task<T> ReadResponseAsMetadataAsync<T> (this WelroFenHeadGet request, CancellationToken? cancellationToken = null)
        {
            var metaData = await request.ReadResponseAsJSONAsync<WelroFen.Serialize.Metadata<T>>(cancellationToken);
            return metaData.Value;
            
        }
    }

    /// <summary>
    /// HTTP GET Wrapper for WelroFen HTTP APIs. Differs from normal HTTP wrappers by:
    /// 
    /// * Sending API version in Accept header
    /// * Sending Authorization header
    /// * Sending API Key in x-api-client-id (when present)
    /// * Using standardized WelroFen error parser
    /// </summary>
    public class WelroFenGet : WelroFenHeadGet
    {
        public WelroFenGet(Uri baseUri, string accessToken, string apiClientIdHeader, string endpoint, params string[] args)
            : base(false, baseUri, accessToken, apiClientIdHeader, endpoint, args)
        {
           
        }
    }

    /// <summary>
    /// HTTP HEAD Wrapper for WelroFen HTTP APIs. Differs from normal HTTP wrappers by:
    /// 
    /// * Sending API version in Accept header
    /// * Sending Authorization header
    /// * Sending API Key in x-api-client-id (when present)
    /// * Using standardized WelroFen error parser
    /// </summary>
    public class WelroFenHead : WelroFenHeadGet
    {
        public WelroFenHead(Uri baseUri, string accessToken, string apiClientIdHeader, string endpoint, params string[] args)
            : base(true, baseUri, accessToken, apiClientIdHeader, endpoint, args)
        {
           
        }
    }
}
