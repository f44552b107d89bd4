/*
 * Sends app usage events to one measurement tracker through a single static instance, turning each
 * event name into a page name of the form "label : event" before passing it on. Event names come
 * from platform-prefixed constants, from the FLAG_NAMES table indexed by a flag array supplied
 * through IAnalytics, or from free strings given the "Windows " prefix. Opt-in state lives both in
 * the tracker and in AnalyticsSettings. On launch, CheckAndStartOptInWorkflowAsync counts launches
 * and asks the user once the count reaches three, while the settings path can switch tracking on
 * later. Session start and stop calls are forwarded to the tracker unchanged.
 */
using JalvoZa.Analytics.Impl;
using JalvoZa.Controls;
using ARComponentDll;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Storage;

namespace JalvoZa.Analytics
{
    /// <summary>
    /// Wrapper class for analytics
    /// </summary>
    public class ARAnalytics : IAnalytics
    {
        #region Private Constants

        /// <summary>
        /// Every event constant here is built on this value, so SHARE_DOC reads "WINDOWS PHONE
        /// Share Document". It is public so AnalyticsDocumentExtension can build its event name the
        /// same way.
        /// </summary>
        public const string PLATFORM = "WINDOWS PHONE";

        private const string ACROBAT_DOT_COM_GET_STARTED = PLATFORM + " Acrobat.com Get Started";

        private const string ACROBAT_DOT_COM_LOG_IN_SUCCESS = PLATFORM + " Acrobat.com Log In Success";

        private const string ACROBAT_DOT_COM_SIGN_UP_TAPPED = PLATFORM + " Acrobat.com Sign Up Tapped";

        private const string ACROBAT_DOT_COM_UPLOAD_SUCCESS = PLATFORM + " Acrobat.com Upload Success";

        private const string ACROBAT_DOT_COM_UPLOAD_FAILURE = PLATFORM + " Acrobat.com Upload Failure";

        private const string ACROBAT_DOT_COM_SIGN_OUT_SUCCESS = PLATFORM + " Acrobat.com Sign Out Success";

        private const string ACROBAT_DOT_COM_DOWNLOAD_SUCCESS = PLATFORM + " Acrobat.com Download Success";

        private const string ACROBAT_DOT_COM_DOWNLOAD_FAILURE = PLATFORM + " Acrobat.com Download Failure";

        private const string ACROBAT_DOT_COM_EPDF_MY_ACCOUNTS = PLATFORM + " ExportPDF Tapped in My Accounts";

        private const string ACROBAT_DOT_COM_EPDF_FILE_BROWSER_MENU = PLATFORM + " ExportPDF File Browser Menu Tapped";

        private const string ACROBAT_DOT_COM_EPDF_VIEW_BUTTON_TAPPED = PLATFORM + " ExportPDF PDF View Button Tapped";

        private const string ACROBAT_DOT_COM_EPDF_COACHMARK_TAPPED = PLATFORM + " ExportPDF PDF View Coachmark Tapped";

        private const string ACROBAT_DOT_COM_EPDF_SIGNEDIN_SUBSCRIBE_TAPPED = PLATFORM + " ExportPDF Signed In Subscribe Tapped";

        private const string ACROBAT_DOT_COM_EPDF_SIGNEDOUT_SUBSCRIBE_TAPPED = PLATFORM + " ExportPDF Signed Out Subscribe Tapped";

        private const string ACROBAT_DOT_COM_EPDF_SIGN_UP_TAPPED = PLATFORM + " ExportPDF Sign Up Tapped";

        private const string ACROBAT_DOT_COM_EPDF_LOGIN_SUCCESS = PLATFORM + " ExportPDF Log In Success";

        private const string ACROBAT_DOT_COM_EPDF_CONVERSION_SUCCESS = PLATFORM + " ExportPDF Conversion Success";

        private const string ACROBAT_DOT_COM_EPDF_CONVERSION_FAILURE = PLATFORM + " ExportPDF Conversion Failure";

        private const string ACROBAT_DOT_COM_EPDF_IN_APP_PURCHASE_STARTED = PLATFORM + " ExportPDF In-App Purchase Started";

        private const string ACROBAT_DOT_COM_EPDF_IN_APP_PURCHASE_CANCELLED = PLATFORM + " ExportPDF In-App Purchase Canceled";

        private const string ACROBAT_DOT_COM_EPDF_IN_APP_PURCHASE_SUCCESS = PLATFORM + " ExportPDF In-App Purchase Success";

        private const string ACROBAT_DOT_COM_EPDF_IN_APP_PURCHASE_FAILURE = PLATFORM + " ExportPDF In-App Purchase Failure";

        private const string ACROBAT_DOT_COM_EPDF_IN_APP_PURCHASE_UNKNOWN_FAILURE = PLATFORM + " ExportPDF In-App Purchase Unknown Failure";

        private const string ACROBAT_DOT_COM_PDFPACK_MY_ACCOUNTS = PLATFORM + " PDF Pack Tapped in My Accounts";

        private const string ACROBAT_DOT_COM_PDFPACK_FILE_BROWSER_MENU = PLATFORM + " PDF Pack File Browser Menu Tapped";

        private const string ACROBAT_DOT_COM_PDFPACK_VIEW_BUTTON_TAPPED = PLATFORM + " PDF Pack PDF View Button Tapped";

        private const string ACROBAT_DOT_COM_PDFPACK_COACHMARK_TAPPED = PLATFORM + " PDF Pack PDF View Coachmark Tapped";

        private const string ACROBAT_DOT_COM_PDFPACK_SIGNEDIN_SUBSCRIBE_TAPPED = PLATFORM + " PDF Pack Signed In Subscribe Tapped";

        private const string ACROBAT_DOT_COM_PDFPACK_SIGNEDOUT_SUBSCRIBE_TAPPED = PLATFORM + " PDF Pack Signed Out Subscribe Tapped";

        private const string ACROBAT_DOT_COM_PDFPACK_SIGN_UP_TAPPED = PLATFORM + " PDF Pack Sign Up Tapped";

        private const string ACROBAT_DOT_COM_PDFPACK_LOGIN_SUCCESS = PLATFORM + " PDF Pack Log In Success";

        private const string ACROBAT_DOT_COM_PDFPACK_CONVERSION_SUCCESS = PLATFORM + " PDF Pack Conversion Success";

        private const string ACROBAT_DOT_COM_PDFPACK_CONVERSION_FAILURE = PLATFORM + " PDF Pack Conversion Failure";

        private const string ACROBAT_DOT_COM_PDFPACK_IN_APP_PURCHASE_STARTED = PLATFORM + " PDF Pack In-App Purchase Started";

        private const string ACROBAT_DOT_COM_PDFPACK_IN_APP_PURCHASE_CANCELLED = PLATFORM + " PDF Pack In-App Purchase Canceled";

        private const string ACROBAT_DOT_COM_PDFPACK_IN_APP_PURCHASE_SUCCESS = PLATFORM + " PDF Pack In-App Purchase Success";

        private const string ACROBAT_DOT_COM_PDFPACK_IN_APP_PURCHASE_FAILURE = PLATFORM + " PDF Pack In-App Purchase Failure";

        private const string ACROBAT_DOT_COM_PDFPACK_IN_APP_PURCHASE_UNKNOWN_FAILURE = PLATFORM + " PDF Pack In-App Purchase Unknown Failure";

        public const string SHARE_DOC = PLATFORM + " Share Document";

        /// <summary>
        /// Prepended to free-form strings arriving through IAnalytics, so "Fill" becomes "Windows
        /// Fill"; the trailing space is what separates the two words.
        /// </summary>
        private const string ANALYTICS_PREFIX_LABEL = "Windows ";

        // Properties
        private const string PROP_OPENGL_RENDERER = "prop8";

        private const string PROP_OPENGL_EXTENSION = "prop9";

        private const string PROP_OPENGL_MAX_TEXTURE_SIZE = "prop10";

        private const string PROP_RECENT_DOC_OPENED = "prop11";

        private const string RSID_DEVELOPMENT = "amreadermobileqa";
        private const string MODE_DEVELOPMENT = "qa";

        private const string RSID_PRODUCTION = "amreadermobile";
        private const string MODE_PRODUCTION = "prod";

        #endregion

        #region Private Members

        /// <summary>
        /// Created once in the constructor and never replaced; every tracking call and the opt-in
        /// state go through it.
        /// </summary>
        private readonly ADMSMeasurement mTracker;

        #endregion

        #region Public Members

        /// <summary>
        /// Position matters: LogAnalyticsInfo tracks entry i when flagArray[i] is set, so whoever
        /// fills the flag array must use this exact order. Inserting or reordering names shifts
        /// every later flag. There are nineteen entries.
        /// </summary>
        public static string[] FLAG_NAMES =
        {
            PLATFORM + " Form Filled",
            PLATFORM + " Goto Page",
            PLATFORM + " Bookmark UI Opened",
            PLATFORM + " Bookmark Navigated",
            PLATFORM + " Night Mode Toggled",
            PLATFORM + " Google Cloud Print",
            PLATFORM + " Scrubber",
            PLATFORM + " Previous Position",
            PLATFORM + " Smart Zoom",
            PLATFORM + " Sticky Note Comment Added",
            PLATFORM + " Freehand Comment Added",
            PLATFORM + " Signature Comment Added",
            PLATFORM + " FreeText Comment Added",
            PLATFORM + " Highlight Comment Added",
            PLATFORM + " Underline Comment Added",
            PLATFORM + " Strike-out Comment Added",
            PLATFORM + " Goto Page Navigated",
            PLATFORM + " Form Field Text Appearance Generated",
            PLATFORM + " Form Field Image Appearance Generated",
        };

        #endregion

        #region public

        /// <summary>
        /// Getter for Analytics.Instance() singleton
        /// </summary>
        public static ARAnalytics Instance
        {
            // Returns the instance built by the static field initializer, which runs the private
            // constructor before sInstance is first read; App.Instance must already be usable at
            // that point.
            get
            {
                return sInstance;
            }
        }

        public void StartMeasurementSession()
        {
            this.mTracker.StartMeasurementSession();
        }

        public void StopMeasurementSession()
        {
            this.mTracker.StopMeasurementSession();
        }


        public bool OptedIn
        {
            // Reads the tracker's own state rather than AnalyticsSettings.OptIn;
            // AnalyticsDocumentExtension checks it before gathering any document data.
            get
            {
                return mTracker.OptedIn;
            }
        }


        public async Task CheckAndStartOptInWorkflowAsync()
        {
            // Once the tracker holds any choice, the launch count stops changing and no dialog is
            // shown.
            if (mTracker.OptIn == OptinOptions.OPTIN_UNSET)
            {
                const int tryLimit = 3;

                // The prefix increment reads the stored count, adds one and writes it back before
                // comparing. From a fresh 0 the calls give 1, 2, then 3, so the dialog first shows
                // on the third call and, because of >=, on each later call while the choice is
                // still unset.
                if (++AnalyticsSettings.LaunchCount >= tryLimit)
                {
                    OptinOptions selection = await AnalyticsOptInDialog.Display();

                    // The tracker stores the user's selection and reports it.
                    mTracker.ResetOptIn(selection, false);

                    // System info is tracked right after the selection is handed to the tracker,
                    // whichever option the user picked.
                    await this.TrackSystemInfo();
                }

            }
        }

        /// <summary>
        /// Any choice is persisted to AnalyticsSettings, but only an acceptance is pushed to the
        /// tracker here, with true as the second argument unlike the dialog path, and followed by
        /// system-info tracking. Other values are stored without any tracker call.
        /// </summary>
        public async Task UpdateOptInFromSettings(OptinOptions optIn)
        {
            AnalyticsSettings.OptIn = optIn;

            if (optIn == OptinOptions.OPTIN_ACCEPTED)
            {
                this.mTracker.ResetOptIn(OptinOptions.OPTIN_ACCEPTED, true);
                await this.TrackSystemInfo();
            }
        }


        #endregion public

        #region ARComponentDll.IAnalytics

        /// <summary>
        /// flagArray must be non-null and hold at least nineteen entries, since it is indexed up to
        /// FLAG_NAMES.Length - 1; extra entries are ignored. Each set flag produces one Track call
        /// with the matching name.
        /// </summary>
        void IAnalytics.LogAnalyticsInfo(bool[] flagArray, string[] stringData)
        {
            for (int i = 0; i < FLAG_NAMES.Length; ++i)
            {
                if (flagArray[i])
                {
                    Track(FLAG_NAMES[i]);
                }
            }

            // A null stringData is skipped, and blank or whitespace-only entries are dropped. Each
            // remaining entry is sent with the "Windows " prefix.
            if (stringData != null)
            {   
                foreach (var str in stringData)
                {
                    if(!string.IsNullOrWhiteSpace(str))
                    {
                        Track(ANALYTICS_PREFIX_LABEL + str);
                    }
                }
            }
        }

        /// <summary>
        /// Null, empty or whitespace-only input is ignored without tracking; otherwise the same
        /// prefix rule as LogAnalyticsInfo applies.
        /// </summary>
        void IAnalytics.TrackAnalyticsString(string analyticsString)
        {
            if(string.IsNullOrWhiteSpace(analyticsString))
            {
                return;
            }

            Track(ANALYTICS_PREFIX_LABEL + analyticsString);
        }

        #endregion ARComponentDll.IAnalytics

        #region Private methods

        /// <summary>
        /// Private constructor for the singleton class
        /// </summary>
        private ARAnalytics()
        {
            // Reading the display name means App must exist before this singleton is first
            // touched. The tracker is always configured with the production suite and mode, with
            // debug logging off.
            string appName = App.Instance.DisplayName;
            this.mTracker = new ADMSMeasurement(appName, RSID_PRODUCTION, debugLogging: false, mode: MODE_PRODUCTION);
        }


        /// <summary>
        /// A fresh, empty data dictionary is sent, so the event carries only the page name built by
        /// BuildPageName.
        /// </summary>
        public void Track(string eventName)
        {
            Dictionary<string, object> data = new System.Collections.Generic.Dictionary<string, object>();
            this.mTracker.TrackApp(data, BuildPageName(eventName));
        }

        /// <summary>
        /// extraData goes to the tracker as given; AnalyticsDocumentExtension uses this to attach
        /// document properties to its document-opened event.
        /// </summary>
        public void TrackWithExtraData(string eventName, IDictionary<string, object> extraData)
        {
            this.mTracker.TrackApp(extraData, BuildPageName(eventName));
        }

        /// <summary>
        /// Produces the fixed label, then " : ", then the event, e.g. SHARE_DOC yields the label
        /// followed by " : WINDOWS PHONE Share Document".
        /// </summary>
        private static string BuildPageName(string eventName)
        {
            return String.Format("{0} : {1}", "Reader Mobile", eventName);
        }

        /// <summary>
        /// Passes null as the page name, so only the data entries describe this call.
        /// </summary>
        public void Track(IDictionary<string, object> data)
        {
            this.mTracker.TrackApp(data, null);
        }

        /// <summary>
        /// Unlike Track, the event name goes to the tracker's Track method unwrapped, with no
        /// page-name label added.
        /// </summary>
        public void TrackGlobal(string eventName)
        {
            this.mTracker.Track(eventName);
        }

        public void TrackGlobal(string eventName, IDictionary<string, object> extraData)
        {
            this.mTracker.Track(eventName, extraData);
        }

        /// <summary>
        /// See Instance for what the constructor needs at initialization time.
        /// </summary>
        private static readonly ARAnalytics sInstance = new ARAnalytics();

        #endregion Private methods
    }
}
