namespace Services.Utils.Http
{
    using Windows.Web.Http;

    public partial class HttpGet : HttpCall
    {
        public HttpGet(System.Uri baseUri, string path, bool isHead = false)
            : base(baseUri, path, isHead ? HttpMethod.Head : HttpMethod.Get)
        {
            RequestFilter = AddQueryToRequest;
            // The sent URI comes from GetURI after the filter has run, so it carries the query too.
            GetURI = () => HttpCallExtensions.MakeURI(this);
        }

        private HttpRequestMessage AddQueryToRequest(HttpRequestMessage request)
        {
            // Replaces any existing RequestUri with the base URI, path and query built from
            // Properties.
            request.RequestUri = HttpCallExtensions.MakeURI(this);

            return request;
        }
    }
}
