#if NETFX_CORE
using Windows.Web.Http;
#endif
using System;

namespace Services.Utils.Http
{
    static class URLExtensions
    {
        public static Uri Append(this Uri baseUri, string path)
        {
            var uri = new Uri(baseUri, path);
            var url = uri.AbsoluteUri;

            var baseUrl = baseUri.AbsoluteUri.TrimEnd('/');
            path = path.TrimStart('/');
            var uri2 = new Uri(string.Format("{0}/{1}", baseUrl, path));

            return uri2;
        }
    }
}
