/*
 * Builds analytics hits for the app through an ITracker and sends them only when the opt-in choice
 * stored in AnalyticsSettings allows. Track adds the app name, platform, app version and library
 * version to the caller's dictionary, then maps a known event name to a page name of the form
 * app:platform:event plus a numbered success event in the events list. TrackApp instead sends the
 * caller's data unchanged to the app's own report suite. ResetOptIn stores a new opt-in choice and
 * may send one hit to an anonymous report suite. Launch hits compare the package version with a
 * comma-separated list kept in AnalyticsSettings to tell a new install from an update.
 */
using System;
using System.Collections.Generic;
using Windows.System.Profile;
using Adobe.Utils;
using ADMS.Measurement;

namespace JalvoZa.Analytics.Impl
{
    /// <summary>
    /// Wraps an ITracker. The constructor builds an AnalyticsTracker, which hands every hit to the
    /// ADMS_Measurement singleton.
    /// </summary>
    class ADMSMeasurement
    {
        #region off exit events
        /// <summary>
        /// PLATFORM is sent as prop22 and eVar22, and it is the middle segment of every page name
        /// built by BuildPageName.
        /// </summary>
        private const string PLATFORM = "WINDOWS PHONE";

        private const string OMTR_TRACKING_SERVER = "metrics.tracking.example";

        /// <summary>
        /// Sent as prop27 and eVar27 on every hit built by Track or TrackOptInInformation.
        /// </summary>
        private const string LIBVERSION = "win-lib-3.1.1";

        /// <summary>
        /// Track uses OMTR_GLOBAL_RSID only when the mode is exactly "prod" and uses
        /// OMTR_GLOBAL_QA_RSID for any other mode; TrackOptInInformation picks between the
        /// anonymous pair in the same way.
        /// </summary>
        public const string OMTR_GLOBAL_RSID = "GLOBAL_RSID_PLACEHOLDER";
        public const string OMTR_ANONYMOUS_RSID = "ANONYMOUS_RSID_PLACEHOLDER";

        public const string OMTR_GLOBAL_QA_RSID = "GLOBAL_QA_RSID_PLACEHOLDER";
        public const string OMTR_ANONYMOUS_QA_RSID = "ANONYMOUS_QA_RSID_PLACEHOLDER";
        #endregion

        #region tracking event names
        public const string EVENT_LAUNCH = "Launch";
        public const string EVENT_EXIT = "Exit";
        public const string EVENT_FOREGROUND = "Enter Foreground";
        public const string EVENT_BACKGROUND = "Enter Background";
        public const string EVENT_FIRST_LAUNCH_INSTALL = "First Launch: New";
        public const string EVENT_FIRST_LAUNCH_UPDATE = "First Launch: Update";
        public const string EVENT_ASSET_SHARE_EMAIL = "Asset Shared: Email";
        public const string EVENT_ASSET_SHARE_SERVICE = "Asset Shared";
        public const string EVENT_ASSET_UPLOAD = "Asset Upload";
        public const string EVENT_ASSET_DOWNLOAD = "Asset Download";
        public const string EVENT_ASSET_VIEWED = "Asset Viewed";
        #endregion

        /// <summary>
        /// All tracker calls go through this interface; the constructor always assigns an
        /// AnalyticsTracker.
        /// </summary>
        private readonly ITracker mMeasure;
        private readonly String mAppName;
        private readonly String mAppSpecificRsid;
        private readonly String mVisitorID;
        private readonly bool mDebugLogging;
        private readonly String mCurrentVersion;
        private readonly String mMode;

        public ADMSMeasurement(String appName, String appSpecificRsid, bool debugLogging, String mode)
        {
            mAppName = appName;
            mAppSpecificRsid = appSpecificRsid;
            // The visitor ID is taken from UuidUtils once per instance. It is set on the tracker
            // and also sent as the visitorID context value on Track hits.
            mVisitorID = UuidUtils.GetUniqueID();
            mDebugLogging = debugLogging;
            mCurrentVersion = GetApplicationVersion();
            mMode = mode;

            mMeasure = new AnalyticsTracker();

            mMeasure.visitorID = mVisitorID;
            mMeasure.debugLogging = mDebugLogging;
            mMeasure.currencyCode = "USD";
            mMeasure.ssl = true;
            mMeasure.offlineTrackingEnabled = true;
            mMeasure.offlineHitLimit = 100;
            // The app-specific suite set here holds only until the first Track or opt-in hit,
            // because both call ConfigureMeasurement again with the global or anonymous suite;
            // TrackApp goes back to the app suite through reportSuiteIDs.
            mMeasure.ConfigureMeasurement(mAppSpecificRsid, OMTR_TRACKING_SERVER);
        }

        #region static variables
        /// <summary>
        /// Page names for opt-in hits; they are used whole and are not passed through
        /// BuildPageName.
        /// </summary>
        private const String OPT_IN_PAGE = "WINDOWS PHONE opt-in";
        private const String OPT_OUT_PAGE = "WINDOWS PHONE opt-out";
        private const String OPT_IN_CHANGE = "WINDOWS PHONE opt-in-change";
        private const String OPT_OUT_CHANGE = "WINDOWS PHONE opt-out-change";
        #endregion

        /// <summary>
        /// True only for OPTIN_ACCEPTED; every other OptinOptions value counts as not opted in.
        /// </summary>
        public bool OptedIn
        {
            get { return AnalyticsSettings.OptIn == OptinOptions.OPTIN_ACCEPTED; }
        }

        public OptinOptions OptIn
        {
            get { return AnalyticsSettings.OptIn; }
        }

        /// <summary>
        /// Does nothing when result equals the stored choice, so repeating the same choice sends no
        /// hit. Otherwise the choice is stored before TrackOptInInformation runs, and that order
        /// matters because TrackOptInInformation reads OptIn again to decide whether to send.
        /// </summary>
        public void ResetOptIn(OptinOptions result, bool fromSettings)
        {
            if (result == AnalyticsSettings.OptIn)
                return;

            AnalyticsSettings.OptIn = result;

            TrackOptInInformation(result, fromSettings);
        }

        public void Track(String eventName)
        {
            Track(eventName, null);
        }

        /// <summary>
        /// Fills extraData in place, so the caller's dictionary comes back holding the added keys.
        /// Values are added with Add, so a key the caller already supplied that Track also sets
        /// (prop21–23, prop27, the matching eVars, visitorID, pageName, and eVar24–26 for share and
        /// transfer events) makes Add throw. eventName must not be null, because CompareTo is
        /// called on it.
        /// </summary>
        public void Track(String eventName, IDictionary<String, object> extraData)
        {
            // Do not track information if user has not opted in
            if (OptIn != OptinOptions.OPTIN_ACCEPTED) { return; }

            mMeasure.ClearVars();

            if (mMode == "prod")
                mMeasure.ConfigureMeasurement(OMTR_GLOBAL_RSID, OMTR_TRACKING_SERVER);
            else
                mMeasure.ConfigureMeasurement(OMTR_GLOBAL_QA_RSID, OMTR_TRACKING_SERVER);

            if (extraData == null)
                extraData = new Dictionary<String, object>();

            // Set all common variables
            SetCommonParams(extraData);

            // String.CompareTo is culture-sensitive, so event names are matched under the current
            // culture's rules rather than by ordinal comparison.
            if (eventName.CompareTo(EVENT_LAUNCH) == 0)
            {
                MangleLaunch(extraData);

                mMeasure.Track(extraData);
            }
            else if (eventName.CompareTo(EVENT_ASSET_SHARE_EMAIL) == 0)
            {
                extraData.Add("pageName", BuildPageName(EVENT_ASSET_SHARE_EMAIL));

                AddSuccessEvent(extraData, "event24");

                mMeasure.Track(extraData);
            }
            else if (eventName.CompareTo(EVENT_ASSET_SHARE_SERVICE) == 0)
            {
                // A share hit is dropped without sending unless both prop24 and prop25 are
                // present. Example: app "Reader", prop24 "Mail" and prop25 "OK" give eVar24
                // "Mail", eVar25 "OK" and the page name "Reader:WINDOWS PHONE:Asset
                // Shared:MailOK", with nothing between service and status.
                if (!extraData.ContainsKey("prop24")) { return; }
                if (!extraData.ContainsKey("prop25")) { return; }

                var service = extraData["prop24"];
                var status = extraData["prop25"];

                extraData.Add("eVar24", service);
                extraData.Add("eVar25", status);
                extraData.Add("pageName", BuildPageName(EVENT_ASSET_SHARE_SERVICE) + ":" + service + status);

                AddSuccessEvent(extraData, "event25");

                mMeasure.Track(extraData);
            }
            else if (eventName.CompareTo(EVENT_ASSET_UPLOAD) == 0)
            {
                // Upload and download follow the same prop26 rule: without it no hit is sent, and
                // with prop26 "pdf" the page name ends in ":pdf" and eVar26 is "pdf". The two
                // differ only in event26 versus event27.
                if (!extraData.ContainsKey("prop26")) { return; }

                var fileType = extraData["prop26"];

                extraData.Add("eVar26", fileType);
                extraData.Add("pageName", BuildPageName(EVENT_ASSET_UPLOAD) + ":" + fileType);

                AddSuccessEvent(extraData, "event26");

                mMeasure.Track(extraData);
            }
            else if (eventName.CompareTo(EVENT_ASSET_DOWNLOAD) == 0)
            {
                if (!extraData.ContainsKey("prop26")) { return; }

                var fileType = extraData["prop26"];

                extraData.Add("eVar26", fileType);
                extraData.Add("pageName", BuildPageName(EVENT_ASSET_DOWNLOAD) + ":" + fileType);

                AddSuccessEvent(extraData, "event27");

                mMeasure.Track(extraData);
            }
            else if (eventName.CompareTo(EVENT_ASSET_VIEWED) == 0)
            {
                extraData.Add("pageName", BuildPageName(EVENT_ASSET_VIEWED));

                AddSuccessEvent(extraData, "event28");

                mMeasure.Track(extraData);
            }
            else if (eventName.CompareTo(EVENT_FOREGROUND) == 0)
            {
                extraData.Add("pageName", BuildPageName(EVENT_FOREGROUND));

                AddSuccessEvent(extraData, "event29");

                mMeasure.Track(extraData);
            }
            else if (eventName.CompareTo(EVENT_BACKGROUND) == 0)
            {
                extraData.Add("pageName", BuildPageName(EVENT_BACKGROUND));

                AddSuccessEvent(extraData, "event30");

                mMeasure.Track(extraData);
            }
            else
            {
                // Names with no branch here, including Exit and the first-launch names passed in
                // directly, get a page name but no success event.
                extraData.Add("pageName", BuildPageName(eventName));

                mMeasure.Track(extraData);
            }
        }

        /// <summary>
        /// Keys are added rather than set, so this must run exactly once per dictionary; Track
        /// calls it right after replacing a null dictionary.
        /// </summary>
        private void SetCommonParams(IDictionary<String, object> extraData)
        {
            // Set variables
            extraData.Add("prop21", mAppName);
            extraData.Add("prop22", PLATFORM);
            extraData.Add("prop23", mCurrentVersion);
            extraData.Add("prop27", LIBVERSION);

            extraData.Add("eVar21", mAppName);
            extraData.Add("eVar22", PLATFORM);
            extraData.Add("eVar23", mCurrentVersion);
            extraData.Add("eVar27", LIBVERSION);
            extraData.Add("visitorID", mVisitorID);
        }

        /// <summary>
        /// Unlike Track, sends param as given: no common props, no page name key, and the suite is
        /// set through reportSuiteIDs to the app-specific one instead of through
        /// ConfigureMeasurement. A null or empty pageName leaves appState untouched.
        /// </summary>
        public void TrackApp(IDictionary<String, object> param, String pageName)
        {
            if (!OptedIn) { return; }

            mMeasure.ClearVars();
            if (pageName != null && pageName.Length > 0)
            {
                mMeasure.appState = pageName;
            }
            mMeasure.reportSuiteIDs = mAppSpecificRsid;

            mMeasure.Track(param);
        }

        /// <summary>
        /// Opt-in hits go to the anonymous suite and carry channel and the common app props, but
        /// not visitorID. When the change comes from settings, no hit is sent if the stored choice
        /// is now accepted, so only a change to a non-accepted choice is reported. Otherwise optIn
        /// picks the opt-in or opt-out page.
        /// </summary>
        private void TrackOptInInformation(OptinOptions optIn, bool isChangedFromSettings)
        {
            mMeasure.ClearVars();
            if (mMode == "prod")
                mMeasure.ConfigureMeasurement(OMTR_ANONYMOUS_RSID, OMTR_TRACKING_SERVER);
            else
                mMeasure.ConfigureMeasurement(OMTR_ANONYMOUS_QA_RSID, OMTR_TRACKING_SERVER);

            IDictionary<String, object> extraData = new Dictionary<String, object>();
            extraData.Add("channel", mAppName);
            extraData.Add("prop21", mAppName);
            extraData.Add("prop22", PLATFORM);
            extraData.Add("prop23", mCurrentVersion);
            extraData.Add("prop27", LIBVERSION);

            extraData.Add("eVar21", mAppName);
            extraData.Add("eVar22", PLATFORM);
            extraData.Add("eVar23", mCurrentVersion);
            extraData.Add("eVar27", LIBVERSION);

            var toTrack = true;
            if (isChangedFromSettings)
            {
                if (OptIn == OptinOptions.OPTIN_ACCEPTED)
                    toTrack = false;

                extraData.Add("pageName", optIn == OptinOptions.OPTIN_ACCEPTED ? OPT_OUT_CHANGE : OPT_IN_CHANGE);
            }
            else
            {
                extraData.Add("pageName", optIn == OptinOptions.OPTIN_ACCEPTED ? OPT_IN_PAGE : OPT_OUT_PAGE);
            }

            if (toTrack)
                mMeasure.Track(extraData);
        }

        private void MangleLaunch(IDictionary<String, object> extraData)
        {
            // Arguments
            var currentVersion = mCurrentVersion;

            var num = 0;

            //
            // This is checking if the current version is already in the saved version list, we don't want to
            // track the first launch twice
            //
            var versionString = AnalyticsSettings.TrackingVersions;

            // 1. Handle the easy case, if no versions are saved, it is definitely an install
            if (versionString == null)
            {
                num = 1;
                AnalyticsSettings.TrackingVersions = currentVersion;
            }
            // 2. Check if the version is an update
            else
            {
                // The trackingVersions is a comma separated list of version numbers
                var versions = new List<String>(versionString.Split(','));

                // If the current version isn't tracked already, track it being launched
                if (!versions.Contains(currentVersion))
                {
                    num = 2;
                    versions.Add(currentVersion);

                    AnalyticsSettings.TrackingVersions = versionString + "," + currentVersion;
                }
            }

            switch (num)
            {
                default:
                    // Do nothing
                    break;
                case 0:
                    extraData.Add("pageName", BuildPageName(EVENT_LAUNCH));

                    AddSuccessEvent(extraData, "event23");
                    break;
                case 1:
                    extraData.Add("pageName", BuildPageName(EVENT_FIRST_LAUNCH_INSTALL));

                    AddSuccessEvent(extraData, "event21");

                    break;
                case 2:
                    extraData.Add("pageName", BuildPageName(EVENT_FIRST_LAUNCH_UPDATE));

                    AddSuccessEvent(extraData, "event22");
                    break;
            }
        }

        /// <summary>
        /// Example: app "Reader" and event "Launch" give "Reader:WINDOWS PHONE:Launch".
        /// </summary>
        private String BuildPageName(String eventName)
        {
            return String.Format("{0}:{1}:{2}", mAppName, PLATFORM, eventName);
        }

        /// <summary>
        /// Keeps events as one comma-separated string with no repeats. Example: "event23" plus
        /// "event21" becomes "event23,event21", while adding "event23" again leaves it unchanged.
        /// An existing events value that is not a string makes the cast throw.
        /// </summary>
        private void AddSuccessEvent(IDictionary<String, object> extraData, String eventName)
        {
            // Add an event name to a list of event names
            if (!extraData.ContainsKey("events"))
            {
                extraData["events"] = eventName;
            }
            else
            {
                var success = new List<String>(((String)extraData["events"]).Split(','));

                if (!success.Contains(eventName))
                    success.Add(eventName);

                extraData["events"] = string.Join(",", success.ToArray());
            }
        }

        private static string GetApplicationVersion()
        {
            var v = Windows.ApplicationModel.Package.Current.Id.Version;
            return string.Format("{0}.{1}.{2}.{3}", v.Major, v.Minor, v.Build, v.Revision);
        }

        #region measurement session management

        /// <summary>
        /// mSessionRunning makes repeated start and stop calls harmless, and
        /// AnalyticsSettings.AnalyticsSessionStarted is kept in step with it. Variables are cleared
        /// right after the session starts.
        /// </summary>
        public void StartMeasurementSession()
        {
            if (!mSessionRunning)
            {
                mSessionRunning = true;
                AnalyticsSettings.AnalyticsSessionStarted = true;
                mMeasure.StartSession();
                mMeasure.ClearVars();
            }
        }

        public void StopMeasurementSession()
        {
            if (mSessionRunning)
            {
                mSessionRunning = false;
                AnalyticsSettings.AnalyticsSessionStarted = false;
                mMeasure.StopSession();
            }
        }

        /// <summary>
        /// Per-instance flag that starts false, so the first StartMeasurementSession call on an
        /// instance always starts a session.
        /// </summary>
        private bool mSessionRunning;

        #endregion
    }
}
