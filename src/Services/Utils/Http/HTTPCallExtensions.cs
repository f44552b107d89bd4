/*
 * Extension methods that turn an HttpCall's checked response into a stream, a string, a typed
 * object or a JsonObject, and build a request URI with the request properties as its query string.
 * Every reader goes through ReadResponseContentAsync, so status checks and network errors from
 * HttpCall surface before any reading or parsing. The string-based readers build on
 * ReadResponseAsStringAsync and the typed JSON reader on ReadResponseAsStreamAsync. A null
 * cancellation token ends up as CancellationToken.None.
 */
namespace Services.Utils.Http
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Net;
    using System.Threading;
    using System.Threading.Tasks;
    using Windows.Data.Json;
    using Windows.Storage.Streams;
    using Windows.Web.Http;

    internal static class HttpCallExtensions
    {
        public static async Task<IInputStream> ReadResponseAsStreamAsync(
            this HttpCall request, CancellationToken? cancellationToken = default(CancellationToken?),
            IProgress<HttpProgress> progress = null)
        {
            IHttpContent content = await request.ReadResponseContentAsync(cancellationToken, progress);

            // The stream is opened without the token, so cancellation is only checked up to the
            // end of ReadResponseContentAsync.
            return await content.ReadAsInputStreamAsync();
        }
        
        public static async Task<string> ReadResponseAsStringAsync(
            this HttpCall request,
            CancellationToken? cancellationToken = default(CancellationToken?),
            IProgress<HttpProgress> progress = null)
        {
            CancellationToken cToken = (cancellationToken == null) ? CancellationToken.None : cancellationToken.Value;
            
            IHttpContent response = await request.ReadResponseContentAsync(cToken, progress);
            
            string content = await response.ReadAsStringAsync();
            
            // ReadAsStringAsync takes no token, so cancellation is checked again once the body has
            // been read; a cancel during the read shows up here rather than stopping the read.
            cToken.ThrowIfCancellationRequested();

            return content;
        }

        public static Task<T> ReadResponseAsJSONAsync<T>(
            this HttpCall request, CancellationToken? cancellationToken = default(CancellationToken?),
            IProgress<HttpProgress> progress = null) where T : class
        {
            CancellationToken cToken = (cancellationToken == null) ? CancellationToken.None : cancellationToken.Value; 
            
            // The continuation gets the token, so a cancel before it starts cancels the returned
            // task without parsing; reading t.Result rethrows a faulted read as an
            // AggregateException that faults the returned task.
            return request.ReadResponseAsStreamAsync(cToken, progress).ContinueWith(delegate(Task<IInputStream> t) {
                // The stream is disposed once ParseJSON returns or throws.
                using (IInputStream ins = t.Result) {
                    return JsonUtils.ParseJSON<T>(ins);
                }
            }, cToken);
        }
        
        public static Task<T> ReadResponseAsJSONStringAsync<T>(
            this HttpCall request,
            CancellationToken? cancellationToken = default(CancellationToken?),
            IProgress<HttpProgress> progress = null) where T : class
        {
            CancellationToken cToken= (cancellationToken == null) ? CancellationToken.None : cancellationToken.Value;
            
            return request.ReadResponseAsStringAsync(cToken, progress).ContinueWith(t =>
                JsonUtils.ParseJSON<T>(t.Result), cToken);
        }
        
        public static Task<JsonObject> ReadResponseAsJSONObjectAsync(
            this HttpCall request,
            CancellationToken? cancellationToken = default(CancellationToken?),
            IProgress<HttpProgress> progress = null)
        {
            CancellationToken cToken = (cancellationToken == null) ? CancellationToken.None : cancellationToken.Value;
            
            // JsonValue.Parse throws on text that is not valid JSON, and GetObject throws when the
            // parsed value is not a JSON object.
            return request.ReadResponseAsStringAsync(cToken, progress).ContinueWith(
                t => JsonValue.Parse(t.Result).GetObject(), cToken);
        }
        
        public static Uri MakeURI(this HttpCall httpCall)
        {
            string path = httpCall.Path;
            // The flag is true once the first parameter has been written: "?" comes before the
            // first pair and "&" before each later one, e.g. path "list" with a=1
            // and b=x y gives "list?a=1&b=x+y".
            bool hasQuery = false;
            foreach (var pair in httpCall.Request.Properties)
            {
                // Only string values can go into the query; any other value, including null, stops
                // the build with InvalidOperationException naming the key.
                string value = pair.Value as string;
                
                if (value == null)
                {
                    throw new InvalidOperationException(string.Format("bad value for property = {0}", pair.Key));
                }
                
                if (!hasQuery)
                {
                    path += "?";
                    hasQuery = true;
                }
                else
                {
                    path += "&";
                }

                if (value != null)
                {
                    // Only the value is URL-encoded; the key is written as it is.
                    path += string.Format("{0}={1}", pair.Key, WebUtility.UrlEncode(value));
                }
            }

            // The path with its query is joined to BaseUri by URLExtensions.Append, the same call
            // DefaultGetURI uses for the bare path.
            return URLExtensions.Append(httpCall.BaseUri, path);
        }
    }
}
