#if NETFX_CORE
using Windows.Web.Http;
#else
using System.Net.Http;
#endif
using System;
using System.Collections.Generic;

namespace Services.Utils.Http
{

    public class HttpPost : HttpCall
    {
        public HttpPost(Uri baseUri, string path, bool isPut = false)
            : base(baseUri, path, isPut ? HttpMethod.Put : HttpMethod.Post)
        {
        }
    }
}


namespace Services.Utils.Http
{

    public class HttpPostUrlEncoded : HttpPost
    {
        public HttpPostUrlEncoded(Uri baseUri, string endpoint)
            : base(baseUri, endpoint)
        {
            RequestFilter = request =>
            {
                request.Content = new HttpFormUrlEncodedContent(GetValues());
                request.Content.Headers.ContentType = new Windows.Web.Http.Headers.HttpMediaTypeHeaderValue("application/x-www-form-urlencoded");
                return request;
            };
        }

        private IEnumerable<KeyValuePair<string, string>> GetValues()
        {
            var properties = Request.Properties;
            foreach (var key in properties.Keys)
            {
                var value = properties[key];
                var valueAsString = value as string;
                if (valueAsString != null)
                {
                    yield return new KeyValuePair<string, string>(key, valueAsString);
                }
            }
        }
    }

    class HttpPostMultiPart : HttpPost
    {
        HttpMultipartContent mContent;

        public HttpPostMultiPart(Uri baseUri, string path, string subType, bool isPut = false)
            : base(baseUri, path, isPut)
        {
            var boundary = string.Format("--------{0:N}", Guid.NewGuid());
            mContent = new HttpMultipartContent(subType, boundary);
            Request.Content = mContent;
        }

        List<IDisposable> mDisposables;

        public void AddSection(IHttpContent content)
        {
            mContent.Add(content);
            if (content != null)
            {
                if (mDisposables == null)
                {
                    mDisposables = new List<IDisposable>();
                }
                mDisposables.Add(content);
            }
        }

        public IHttpContent AddStringSection(string content, string contentType = null, string contentDisposition = null)
        {
            var stringContent = new HttpStringContent(content);
            if (contentType != null)
            {
                stringContent.Headers.ContentType = new Windows.Web.Http.Headers.HttpMediaTypeHeaderValue(contentType);
            }
            if (contentDisposition != null)
            {
                var cdh = new Windows.Web.Http.Headers.HttpContentDispositionHeaderValue(contentDisposition);
                stringContent.Headers.ContentDisposition = cdh;
            }
            AddSection(stringContent);
            return stringContent;
        }

        public async System.Threading.Tasks.Task<IHttpContent> AddFileSection(Windows.Storage.StorageFile content
            , string contentType = null, string contentDisposition = null, string fileName = null)
        {
            var stream = await content.OpenSequentialReadAsync();
            return AddFileSection(stream, contentType, contentDisposition, fileName);
        }

        public IHttpContent AddFileSection(Windows.Storage.Streams.IInputStream stream
            , string contentType = null, string contentDisposition = null, string fileName = null)
        {
            var streamContent = new HttpStreamContent(stream);
            if (contentType != null)
            {
                streamContent.Headers.ContentType = new Windows.Web.Http.Headers.HttpMediaTypeHeaderValue(contentType);
            }
            if (contentDisposition != null)
            {
                var cdh = new Windows.Web.Http.Headers.HttpContentDispositionHeaderValue(contentDisposition);
                if (fileName != null)
                {
                    cdh.FileName = fileName;
                }
                streamContent.Headers.ContentDisposition = cdh;
            }
            else
            {
                if (fileName != null)
                {
                    throw new InvalidOperationException();
                }
            }
            AddSection(streamContent);
            return streamContent;
        }

        public override void Dispose()
        {
            base.Dispose();

            if (mDisposables != null)
            {
                foreach (IDisposable disposable in mDisposables)
                {
                    try
                    {
                        disposable.Dispose();
                    }
                    catch
                    {
                    }
                }
                mDisposables.Clear();
                mDisposables = null;
            }

            mContent.Dispose();
            mContent = null;
        }

    }
}
