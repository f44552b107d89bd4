/*
 * Turns failed HTTP responses into typed exceptions and gathers small helpers used by the services
 * layer. ErrorResponseParser.Filter passes a successful response's content through. For a failed
 * one, MakeException reads the body and tries two JSON error shapes in turn, ErrorResponse and
 * then AltErrorResponse, building a DexResponseException from whichever parses.
 * DexResponseErrorMapper can later turn that exception's code into a localized exception through a
 * caller-supplied table. JsonUtils does all the JSON parsing; the remaining classes cover
 * query-string parsing, a connectivity check, a cached ID and one stored setting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Adobe.Utils;
using Services.Utils;
using Services.Utils.Http;
using System.Net.NetworkInformation;
using Windows.UI.Xaml;

namespace Services.Utils
{
    static class DexResponseErrorMapper
    {
        /// <summary>
        /// Returns null, meaning "no mapping", when the table is null, when ExceptionUtils.Find
        /// yields no DexResponseException, or when its code is null or absent from the table.
        /// Otherwise the table value is used as a resource ID and the original exception is passed
        /// along with it.
        /// </summary>
        public static Exception MapException(Exception ex, IReadOnlyDictionary<string, string> errTable)
        {
            if (errTable != null)
            {
                DexResponseException exDex = ExceptionUtils.Find<DexResponseException>(ex);
                if (exDex != null)
                {
                    string code = exDex.DexCode;
                    // The null check comes first because a Dictionary-backed table throws
                    // ArgumentNullException on a null key.
                    if (code != null && errTable.ContainsKey(code))
                    {
                        string resID = errTable[code];
                        return LocalizedException.FromLocalizedString(resID, ex);
                    }
                }
            }
            return null;
        }
    }

    static class DeviceID
    {
        /// <summary>
        /// Filled on the first read of Value; later reads return the same string.
        /// </summary>
        static string sValue;

        public static string Value
        {
            get
            {
                if (sValue == null)
                {
                    sValue = UuidUtils.GetUniqueID();
                }
                return sValue;
            }
        }
    }

    /// <summary>
    /// Matches a body such as {"error":{"code":"X","message":"m"}}, where "error" is an object.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    sealed class ErrorResponse
    {
        [System.Runtime.Serialization.DataMember(Name = "error")]
        public Error Error { get; set; }
    }

    [System.Runtime.Serialization.DataContract]
    sealed class Error
    {
        [System.Runtime.Serialization.DataMember(Name = "code")]
        public string Code { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "message")]
        public string Message { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "more_info_uri")]
        public string MoreInfoUri { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "details")]
        public string Details { get; set; }
    }

    /// <summary>
    /// Matches a body where "error" is a plain string, such as
    /// {"error":"e","error_description":"d"}.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    sealed class AltErrorResponse
    {
        [System.Runtime.Serialization.DataMember(Name = "error")]
        public string Error { get; set; }

        [System.Runtime.Serialization.DataMember(Name = "error_description")]
        public string ErrorDescription { get; set; }
    }

    static class ErrorResponseParser
    {
        /// <summary>
        /// The request is ignored; this overload only adapts the signature.
        /// </summary>
        public static System.Threading.Tasks.Task<Windows.Web.Http.IHttpContent> Filter(Windows.Web.Http.HttpResponseMessage response, Windows.Web.Http.HttpRequestMessage request)
        {
            return Filter(response);
        }

        public static async System.Threading.Tasks.Task<Windows.Web.Http.IHttpContent> Filter(Windows.Web.Http.HttpResponseMessage response)
        {
            if (!response.IsSuccessStatusCode)
            {
                throw await ErrorResponseParser.MakeException(response);
            }
            else
            {
                return response.Content;
            }
        }

        /// <summary>
        /// Never throws for a bad or unreadable body; every failure path ends in at least a plain
        /// HttpException.
        /// </summary>
        public static async System.Threading.Tasks.Task<Exception> MakeException(Windows.Web.Http.HttpResponseMessage response)
        {
            Services.Utils.Http.HttpException exception;
            try
            {
                string responseString = await response.Content.ReadAsStringAsync();

                // try to parse
                try
                {
                    // For {"error":"e",...} this throws because "error" is a string, not an
                    // object. For {} Error is null, so reading Code throws. Either way control
                    // falls to the alternate shape below.
                    ErrorResponse errorResponse = JsonUtils.ParseJSON<ErrorResponse>(responseString);
                    exception = new DexResponseException(errorResponse.Error.Code, errorResponse.Error.Message, response);
                }
                catch (Exception)
                {
                    AltErrorResponse errorResponse = JsonUtils.ParseJSON<AltErrorResponse>(responseString);
                    exception = (errorResponse != null && errorResponse.Error != null)
                        ? new DexResponseException(errorResponse.Error, errorResponse.ErrorDescription, response)
                        : new Services.Utils.Http.HttpException(response);
                }
            }
            catch (Exception)
            {
                exception = new Services.Utils.Http.HttpException(response);
            }

            // A 401 is always wrapped in NotAuthorizedException, whichever path built the inner
            // exception.
            if (response.StatusCode == Windows.Web.Http.HttpStatusCode.Unauthorized)
            {
                return new NotAuthorizedException(exception);
            }
            else
            {
                return exception;
            }
        }
    }

    class DexResponseException : Services.Utils.Http.HttpException
    {
        public DexResponseException(string dexCode, string dexMessage, Windows.Web.Http.HttpResponseMessage httpResponseMessage)
            : base(httpResponseMessage, MakeDefaultMessage(dexCode, dexMessage, httpResponseMessage))
        {
            DexCode = dexCode;
            DexMessage = dexMessage;
        }

        public string DexCode { get; private set; }
        public string DexMessage { get; private set; }

        /// <summary>
        /// For code "X", message "m" and a 400 "Bad Request" response this gives four lines: "Dex
        /// code=X", "Dex message=m", "HTTP code=400" and "HTTP message=Bad Request".
        /// </summary>
        static string MakeDefaultMessage(string dexCode, string dexMessage, Windows.Web.Http.HttpResponseMessage httpResponseMessage)
        {
            int intHttpCode = (int)httpResponseMessage.StatusCode;
            string httpMessage = httpResponseMessage.ReasonPhrase;
            return string.Format("Dex code={0}\nDex message={1}\nHTTP code={2}\nHTTP message={3}", dexCode, dexMessage, intHttpCode, httpMessage);
        }
    }

    public static class JsonUtils
    {
        public static T ParseJSON<T>(string jsonString)
            where T : class
        {
            // The string is encoded as UTF-16 LE bytes; the JSON reader detects that encoding from
            // the stream. A null string throws in GetBytes.
            using (var jsonStream = new System.IO.MemoryStream(Encoding.Unicode.GetBytes(jsonString)))
            {
                return ParseJSON<T>(jsonStream);
            }
        }

        public static T ParseJSON<T>(Windows.Storage.Streams.IInputStream jsonInputStream)
            where T : class
        {
            return ParseJSON<T>(jsonInputStream.AsStreamForRead());
        }

        public static T ParseJSON<T>(System.IO.Stream jsonStream)
            where T : class
        {
            var jsonSer = NewDataContractJSONSerializer<T>();

            object obj = jsonSer.ReadObject(jsonStream);
            // Yields null when the result isn't a T, for example when the JSON is the literal
            // null.
            return obj as T;
        }

        public static System.Runtime.Serialization.Json.DataContractJsonSerializer NewDataContractJSONSerializer<T>()
        {
            var settings = new System.Runtime.Serialization.Json.DataContractJsonSerializerSettings();
            // dateTime format for a format yyyy-MM-ddTHH:mm:ss
            settings.DateTimeFormat = new System.Runtime.Serialization.DateTimeFormat("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

            return new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(T), settings);
        }
    }

    public static class UriUtils
    {
        public static Dictionary<string, string> ParseQueryString(this Uri uri)
        {
            string uriQuery = uri.Query;

            if (uriQuery.Length > 0)
            {
                // Uri.Query keeps its leading '?', so it is dropped before splitting.
                uriQuery = uriQuery.Substring(1);
            }

            return ParseQueryString(uriQuery);
        }

        /// <summary>
        /// Values aren't URL-decoded. For "a=1&amp;b=&amp;c=2=3", only a is kept. "b=" loses its
        /// empty value and "c=2=3" has three parts, so both are skipped. A repeated key throws
        /// ArgumentException from Dictionary.Add.
        /// </summary>
        public static Dictionary<string, string> ParseQueryString(string uriQuery)
        {
            var dict = new Dictionary<string, string>();

            foreach (string kvStr in uriQuery.Split("&".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
            {
                string[] kv = kvStr.Split("=".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                if (kv.Length == 2)
                {
                    dict.Add(kv[0], kv[1]);
                }
            }

            return dict;
        }
    }

    public static class Network
	{
		public static bool IsAvailable
		{
			get { return NetworkInterface.GetIsNetworkAvailable(); }
		}

		/// <summary>
		/// Throws NetworkNotConnectedException when no network interface reports itself available.
		/// </summary>
		public static void Verify()
		{
			if (!IsAvailable)
			{
				throw new Services.Utils.Http.NetworkNotConnectedException("Network.Verify()");
			}
		}
	}

    static class ServicesSettings
    {
        private const string BackgroundSaveUploadsKey = "BackgroundSaveUploads";
        private const bool kBackgroundSaveUploadsDefault = true;

        public static bool BackgroundSaveUploads
        {
            get { return SettingsContainer.Get(BackgroundSaveUploadsKey, kBackgroundSaveUploadsDefault); }
            // Writing requires the section to be an ARComponentDll.AppSettings; any other
            // container type makes the cast throw InvalidCastException.
            set { ((ARComponentDll.AppSettings)SettingsContainer).SetValue(BackgroundSaveUploadsKey, value); }
        }

        private static Adobe.Utils.ISettingsContainer sSettingsContainer = null;
        /// <summary>
        /// The "Services" section is looked up once and then reused.
        /// </summary>
        private static Adobe.Utils.ISettingsContainer SettingsContainer { get { return sSettingsContainer = sSettingsContainer ?? Adobe.Utils.Settings.Section("Services"); } }
    }
}
