/*
 * An IOException for an HTTP response whose status was rejected, keeping the whole response so
 * callers can read its status code and other details.
 */
namespace Services.Utils.Http
{
    using System.IO;
    using Windows.Web.Http;

    internal class HttpException : IOException
    {
        private readonly HttpResponseMessage mHttpResponseMessage;
        
        public HttpException(HttpResponseMessage httpResponseMessage) : base(BuildDefaultMessage(httpResponseMessage))
        {
            mHttpResponseMessage = httpResponseMessage;
        }
        private static string BuildDefaultMessage(
            HttpResponseMessage httpResponseMessage)
        {
            // For a 404 whose reason phrase is Not Found, the message is "HTTP error 404 (Not
            // Found)".
            return string.Format("HTTP error {0} ({1})",
                (int)httpResponseMessage.StatusCode, httpResponseMessage.ReasonPhrase);
        }
        
        public HttpException(HttpResponseMessage httpResponseMessage, string message) : base(message)
        {
            mHttpResponseMessage = httpResponseMessage;
        }
        
        public HttpResponseMessage HttpResponseMessage
        {
            get { return mHttpResponseMessage; }
        }
        public int StatusCode
        {
            get
            {
                return (int)mHttpResponseMessage.StatusCode;
            }
        }
    }
}
