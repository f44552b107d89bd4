namespace Services.Utils.Http
{
    using Windows.Web.Http;

    public class HttpDelete : HttpCall
    {
        public HttpDelete(System.Uri baseUri, string path)
            : base(baseUri, path, HttpMethod.Delete)
        {
            // The query is built from Properties, as for HttpGet.
            GetURI = () => HttpCallExtensions.MakeURI(this);
        }
    }
}
