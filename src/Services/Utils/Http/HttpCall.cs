/*
 * Wraps one Windows.Web.Http request message with a base URI, a path and three replaceable hooks:
 * one yields the URI, one may change or swap the outgoing request, and one checks the response.
 * ReadResponseContentAsync calls ReadRawResponseAsync, which runs the request filter, stamps the
 * URI from GetURI onto the result and sends it through a fresh HttpClient; the response filter
 * then checks the response before its content is returned. The last response stays in Response.
 * The instance owns its request message and disposes it in Dispose.
 */
namespace Services.Utils.Http
{
    using System;
    using System.Collections.Generic;

    using System.Runtime.CompilerServices;

    using System.Threading;
    using System.Threading.Tasks;
    using Windows.Foundation;
    using Windows.Storage.Streams;
    using Windows.Web.Http;
    using Windows.Web.Http.Filters;

    public class HttpCall : IDisposable
    {
        public HttpCall(Uri baseUri)
            : this(baseUri, null, null)
        {
        }

        /// <summary>
        /// A null method leaves the message's own default method; a null path becomes an empty
        /// string so URI building can append it.
        /// </summary>
        public HttpCall(Uri baseUri, string path, HttpMethod method)
        {
            mRequest = new HttpRequestMessage();
            if (method != null)
            {
                mRequest.Method = method;
            }
            mBaseUri = baseUri;
            mPath = path != null ? path : "";
            mGetURI = DefaultGetURI;
        }
        
        public delegate Uri GetURIDelegate();
        public delegate HttpRequestMessage RequestFilterDelegate(
            HttpRequestMessage request);
        public delegate Task<IHttpContent> ResponseFilterDelegate(
            HttpResponseMessage response, HttpRequestMessage request);

        /// <summary>
        /// Exposes the request message's Properties map as string pairs; Add together with
        /// IEnumerable lets a collection initializer fill it, and MakeURI enumerates the same map
        /// to build a query.
        /// </summary>
        public sealed class Props : System.Collections.IEnumerable
        {
            private HttpCall mParent;

            internal Props(HttpCall parent)
            {
                mParent = parent;
            }

            public string this[string key]
            {
                get
                {
                    // A value stored as another type, for example written through
                    // Request.Properties directly, makes this cast throw InvalidCastException.
                    return (string)mParent.mRequest.Properties[key];
                }
                set
                {
                    mParent.mRequest.Properties[key] = value;
                }
            }

            public void Add(string key, string value)
            {
                this[key] = value;
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return mParent.mRequest.Properties.GetEnumerator();
            }
        }

        /// <summary>
        /// Discards every report it is given.
        /// </summary>
        private sealed class ProgressNone<T> : IProgress<T>
        {
            void IProgress<T>.Report(T value)
            {
                
            }
        }

        /// <summary>
        /// Passes each request straight to a base protocol filter, so the HttpClient gets the
        /// default transport; Dispose clears the reference so a second call does nothing.
        /// </summary>
        private class Filter : IHttpFilter
        {
            private HttpBaseProtocolFilter mBaseFilter =
                new HttpBaseProtocolFilter();

            public IAsyncOperationWithProgress<
                HttpResponseMessage, HttpProgress> SendRequestAsync(
                HttpRequestMessage request)
            {
                return mBaseFilter.SendRequestAsync(request);
            }
        
            public void Dispose()
            {
                if (mBaseFilter != null)
                {
                    mBaseFilter.Dispose();
                    mBaseFilter = null;
                }
            }
        }

        /// <summary>
        /// The new call's own request message is replaced by the given one at send time, and its
        /// URI is read back from that message, so ReadRawResponseAsync sets RequestUri to the value
        /// it already has.
        /// </summary>
        public static HttpCall FromMessage(HttpRequestMessage message)
        {
            return new HttpCall(null, null, null)
            {
                RequestFilter = r => message,
                GetURI = () => message.RequestUri
            };
        }

        public HttpRequestMessage Request
        {
            get { return mRequest; }
        }

        public Uri BaseUri
        {
            get { return mBaseUri; }
        }

        public string Path
        {
            get { return mPath; }
        }

        public IDictionary<string, string> Headers
        {
            get { return mRequest.Headers; }
        }

        public Props Properties
        {
            get
            {
                if (mPropsWrapper == null)
                {
                    mPropsWrapper = new Props(this);
                }
                return mPropsWrapper;
            }
        }

        public GetURIDelegate GetURI
        {
            get
            {
                return mGetURI;
            }
            set
            {
                // Null is refused so URI and ReadRawResponseAsync can invoke the delegate without
                // a check.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                mGetURI = value;
            }
        }

        public Uri DefaultGetURI()
        {
            return URLExtensions.Append(mBaseUri, mPath);
        }

        public Uri URI
        {
            get { return mGetURI(); }
        }

        public RequestFilterDelegate RequestFilter
        {
            get
            {
                // With no filter set, the request goes out as it is.
                if (mRequestFilter == null)
                {
                    return DefaultRequestFilter;
                }
                return mRequestFilter;
            }
            set
            {
                mRequestFilter = value;
            }
        }

        private static HttpRequestMessage DefaultRequestFilter(
            HttpRequestMessage request)
        {
            return request;
        }

        public ResponseFilterDelegate ResponseFilter
        {
            get
            {
                // The setter accepts null; the getter then falls back to the status check in
                // DefaultResponseFilter.
                if (mResponseFilter == null)
                {
                    return DefaultResponseFilter;
                }
                return mResponseFilter;
            }
            set
            {
                mResponseFilter = value;
            }
        }

        private static Task<IHttpContent> DefaultResponseFilter(
            HttpResponseMessage response, HttpRequestMessage request)
        {
            // Any status outside 200 to 299 ends up as HttpException; a 404, for example, fails
            // here and its content is never returned.
            if (!response.IsSuccessStatusCode)
            {
                throw new HttpException(response);
            }
            return Task.FromResult<IHttpContent>(response.Content);
        }

        public HttpResponseMessage Response { get; private set; }

        public async Task<HttpResponseMessage> ReadRawResponseAsync(
                CancellationToken? cancellationToken = default(CancellationToken?),
                IProgress<HttpProgress> progress = null)
        {
            IProgress<HttpProgress> progressFinal = progress;
            
            CancellationToken cTokenFinal = (cancellationToken == null) ?
                CancellationToken.None : cancellationToken.Value;
            
            // The filter runs before the URI is set, so any RequestUri the filter writes is
            // overwritten by GetURI's result; the filter may also return a different message, and
            // that one is sent.
            HttpRequestMessage request = RequestFilter(mRequest);
            request.RequestUri = this.URI;
            
            // A new client and transport filter are made for every call.
            HttpClient client = new HttpClient(new Filter());
            
            Response = await WrapNetworkCall(delegate() {
                // The progress overload of AsTask is used only when a reporter was given.
                if (progressFinal != null)
                {
                    return client.SendRequestAsync(request).AsTask(
                        cTokenFinal, progressFinal);
                }
                else
                {
                    return client.SendRequestAsync(request).AsTask(
                        cTokenFinal);
                }
            });
            
            return Response;

        }

        private static async Task<HttpResponseMessage> WrapNetworkCall(Func<Task<HttpResponseMessage>> proc)
        {
            // Network.Verify runs before the request is started.
            Network.Verify();

            try
            {
                return await proc();
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // Other failures become NetworkNotConnectedException, holding the original, only
                // when the network reports itself unavailable; otherwise the original is rethrown
                // with its stack kept.
                if (!Network.IsAvailable)
                {
                    throw new NetworkNotConnectedException(ex);
                }
                
                throw;
            }
        }
        
        public async Task<IHttpContent> ReadResponseContentAsync(
            CancellationToken? cancellationToken = default(CancellationToken?),
            IProgress<HttpProgress> progress = null)
        {
            CancellationToken cToken = (cancellationToken == null) ? 
                CancellationToken.None : cancellationToken.Value;
            
            HttpResponseMessage responseMsg = await ReadRawResponseAsync(
                cToken, progress);
            
            // The filter's returned content is not used; it is awaited for its exceptions, and the
            // content returned below is the response's own.
            await ResponseFilter(responseMsg, responseMsg.RequestMessage);
            
            // Checked after the filter so a cancel during sending or checking ends here rather
            // than handing back content.
            cToken.ThrowIfCancellationRequested();
            
            return responseMsg.Content;
        }

        public virtual void Dispose()
        {
            // Nulling the field makes a repeat Dispose do nothing.
            if (mRequest != null)
            {
                mRequest.Dispose();
                mRequest = null;
            }
        }

        private HttpRequestMessage mRequest;
        private Uri mBaseUri;
        private string mPath;
        private Props mPropsWrapper;
        private GetURIDelegate mGetURI;
        private RequestFilterDelegate mRequestFilter;
        /// <summary>
        /// Starts at the status check, whereas the request filter's field starts null and relies on
        /// its getter's fallback.
        /// </summary>
        private ResponseFilterDelegate mResponseFilter = DefaultResponseFilter;
    }
}
