namespace Services.Utils.Http
{
    using Windows.Web.Http;

    public partial class HttpGet : HttpCall
    {
        private HttpRequestMessage AddQueryToRequest(HttpRequestMessage request)
        {
            // Replaces any existing RequestUri with the base URI, path and query built from
            // Properties.
            request.RequestUri = HttpCallExtensions.MakeURI(this);

            return request;
        }
    }
}
