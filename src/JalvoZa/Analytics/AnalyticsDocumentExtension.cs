/*
 * Collects properties of an opened document into one data dictionary and reports them as a single
 * document-opened event, but only when the tracker reports the user as opted in.
 * TrackDocumentProperties calls one helper per property, each mapping a document value to a fixed
 * display string. It awaits the file-size lookup last, then hands everything to
 * ARAnalytics.TrackWithExtraData, which wraps the event into a page name. Keys are the prop
 * constants declared here, each added once per event.
 */
using ARComponentDll;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace JalvoZa.Analytics
{
    using System.Runtime.CompilerServices;
    using Windows.Storage;

    internal static class AnalyticsDocumentExtension
    {
        // Properties
        private const string PROP_TOTAL_PAGES = "prop1";
        private const string PROP_DOCUMENT_TYPE = "prop2";
        private const string PROP_DOCUMENT_SECURITY_TYPE = "prop3";
        private const string PROP_DOCUMENT_HAS_UNIFORM_PAGESIZE_AND_GEOMETRY = "prop4";
        private const string PROP_DOC_SIZE = "prop13";

        // Events
        private const string EVENT_DOCUMENT_OPENED = ARAnalytics.PLATFORM + " Document Opened";

        // document types
        private const string DOCUMENT_TYPE_STANDARD = "Standard Document";
        private const string DOCUMENT_TYPE_DYNAMIC_XFA = "Dynamic XFA Form Document";
        private const string DOCUMENT_TYPE_STATIC_XFA = "Static XFA Form Document";
        private const string DOCUMENT_TYPE_ACROFORM = "Acroform Document";
        private const string DOCUMENT_TYPE_PORTFOLIO = "Portfolio Document";

        // security types
        private const string SECURITY_HANDLER_TYPE_NONE = "None";
        private const string SECURITY_HANDLER_TYPE_LCRM = "LCRM";
        private const string SECURITY_HANDLER_TYPE_STANDARD_NO_PASSWORD = "Standard : Password Not Required";
        private const string SECURITY_HANDLER_TYPE_STANDARD_PASSWORD = "Standard : Password Required";
        private const string SECURITY_HANDLER_TYPE_UNKNOWN = "UNKNOWN";

        //Geometry and pagesize
        private const string DOC_HAS_UNIQUE_PAGESIZE_AND_GEOMETRY = "Unique";
        private const string DOC_DOES_NOT_HAVE_UNIQUE_PAGESIZE_AND_GEOMETRY = "Not Unique";


        /// <summary>
        /// Nothing is read from the document when the user has not opted in. Entries go in with
        /// Add, so reusing one key constant for two entries would throw an ArgumentException.
        /// </summary>
        public static async Task TrackDocumentProperties(this ARAnalytics analytics, ARComponentDll.Document document)
        {
            if (analytics.OptedIn)
            {                
                Dictionary<string, object> data = new Dictionary<string, object>();
                data.Add(PROP_TOTAL_PAGES, GetPageCountString(document));
                data.Add(PROP_DOCUMENT_TYPE, GetDocumentType(document));
                data.Add(PROP_DOCUMENT_SECURITY_TYPE, GetSecurityHandlerName(document));
                data.Add(PROP_DOCUMENT_HAS_UNIFORM_PAGESIZE_AND_GEOMETRY, GetPageSizeGeometryValue(document));

                // The size comes from an asynchronous file lookup, so the event is sent only after
                // that await completes; a failure there propagates and no event is tracked.
                var docSize = await GetFileSizeStringAsync(document);
                data.Add(PROP_DOC_SIZE, docSize);
                
                analytics.TrackWithExtraData(EVENT_DOCUMENT_OPENED, data);
            }
        }

        private static string GetPageCountString(ARComponentDll.Document document)
        {
            // The count is sent as text, e.g. a 12-page document gives "12".
            return document.NumPages.ToString();
        }

        private static string GetDocumentType(ARComponentDll.Document document)
        {
            DocumentType documentType = document.DocumentType;

            // Each listed type maps to its own label; any value not listed falls back to the
            // standard label rather than raising an error.
            switch (documentType)
            {
                case DocumentType.STANDARD:
                    return DOCUMENT_TYPE_STANDARD;

                case DocumentType.XFA_DYNAMIC:
                    return DOCUMENT_TYPE_DYNAMIC_XFA;

                case DocumentType.XFA_STATIC:
                    return DOCUMENT_TYPE_STATIC_XFA;

                case DocumentType.ACROFORM:
                    return DOCUMENT_TYPE_ACROFORM;

                case DocumentType.PORTFOLIO:
                    return DOCUMENT_TYPE_PORTFOLIO;

                default:
                    return DOCUMENT_TYPE_STANDARD;
            }
        }

        /// <summary>
        /// The standard handler is split by whether a password was requested on open, giving the
        /// "Password Required" or "Password Not Required" label. UNKNOWN1 and any unlisted value
        /// report "UNKNOWN".
        /// </summary>
        private static string GetSecurityHandlerName(ARComponentDll.Document document)
        {
            SecurityHandlerType securityHandlerType= document.SecurityHandlerType;
            bool passwordAsked = document.WasDocumentPasswordRequested;

            switch (securityHandlerType)
            {
                case SecurityHandlerType.NONE:
                    return SECURITY_HANDLER_TYPE_NONE;

                case SecurityHandlerType.STANDARD:
                    if (passwordAsked)
                    {
                        return SECURITY_HANDLER_TYPE_STANDARD_PASSWORD;
                    }
                    else
                    {
                        return SECURITY_HANDLER_TYPE_STANDARD_NO_PASSWORD;
                    }

                case SecurityHandlerType.LCRM:
                    return SECURITY_HANDLER_TYPE_LCRM;

                // fallthrough
                case SecurityHandlerType.UNKNOWN1:
                default:
                    return SECURITY_HANDLER_TYPE_UNKNOWN;
            }
        }

        /// <summary>
        /// Maps the boolean to "Unique" or "Not Unique" for the prop4 entry.
        /// </summary>
        private static string GetPageSizeGeometryValue(ARComponentDll.Document document)
        {
            if (document.HasUniquePageSizeAndGeometry)
            {
                return DOC_HAS_UNIQUE_PAGESIZE_AND_GEOMETRY;
            }
            else
            {
                return DOC_DOES_NOT_HAVE_UNIQUE_PAGESIZE_AND_GEOMETRY;
            }
        }

        /// <summary>
        /// The byte size read from the file's basic properties is handed to the Utils helper, and
        /// its string becomes the prop13 value.
        /// </summary>
        private static async Task<string> GetFileSizeStringAsync(ARComponentDll.Document document)
        {
            var props = await document.File.GetBasicPropertiesAsync();
            return Utils.GetFileSizeRangeStrForAnalytics(props.Size);
        }
    }
}
