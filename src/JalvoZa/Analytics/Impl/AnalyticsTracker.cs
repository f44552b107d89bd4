/*
 * Provides two ITracker implementations. DebugTracker keeps the settings it is given and discards
 * every call. AnalyticsTracker forwards each property read, property write and method call to the
 * ADMS_Measurement singleton. ADMSMeasurement talks only to ITracker, so either one can sit behind
 * it without changes there.
 */
using ADMS.Measurement;
using System.Collections.Generic;

namespace JalvoZa.Analytics.Impl
{
    /// <summary>
    /// ITracker that takes every setting and does nothing on every call, so nothing is sent.
    /// </summary>
    class DebugTracker : ITracker
    {
        /// <summary>
        /// Auto-properties: values read back exactly as they were set, but no member of this class
        /// reads them.
        /// </summary>
        public string appState { get; set; }
        public string currencyCode { get; set; }
        public bool debugLogging { get; set; }
        public bool offlineTrackingEnabled { get; set; }
        public int offlineHitLimit { get; set; }
        public string reportSuiteIDs { get; set; }
        public bool ssl { get; set; }
        public string visitorID { get; set; }
        public void ClearVars()
        {
            
        }
        public void ConfigureMeasurement(string ReportSuiteIds, string TrackingServer)
        {
            
        }
        public void StartSession()
        {
            
        }
        public void StopSession()
        {
            
        }
        public void Track(IDictionary<string, object> ContextData)
        {
            
        }
    }
    /// <summary>
    /// Holds no state of its own, so every AnalyticsTracker instance shares the singleton's
    /// settings: a value written through one instance is read back through any other.
    /// </summary>
    class AnalyticsTracker : ITracker
    {
        /// <summary>
        /// Instance is read once, when the tracker is constructed.
        /// </summary>
        private readonly ADMS_Measurement mMeasure = ADMS_Measurement.Instance;

        public string appState
        {
            get
            {
                return mMeasure.appState;
            }
            set
            {
                mMeasure.appState = value;
            }
        }

        public string currencyCode
        {
            get
            {
                return mMeasure.currencyCode;
            }
            set
            {
                mMeasure.currencyCode = value;
            }
        }

        public bool debugLogging
        {
            get
            {
                return mMeasure.debugLogging;
            }
            set
            {
                mMeasure.debugLogging = value;
            }
        }

        public bool offlineTrackingEnabled
        {
            get
            {
                return mMeasure.offlineTrackingEnabled;
            }
            set
            {
                mMeasure.offlineTrackingEnabled = value;
            }
        }

        public int offlineHitLimit
        {
            get
            {
                return mMeasure.offlineHitLimit;
            }
            set
            {
                mMeasure.offlineHitLimit = value;
            }
        }

        public string reportSuiteIDs
        {
            get
            {
                return mMeasure.reportSuiteIDs;
            }
            set
            {
                mMeasure.reportSuiteIDs = value;
            }
        }

        public bool ssl
        {
            get
            {
                return mMeasure.ssl;
            }
            set
            {
                mMeasure.ssl = value;
            }
        }

        public string visitorID
        {
            get
            {
                return mMeasure.visitorID;
            }
            set
            {
                mMeasure.visitorID = value;
            }
        }

        /// <summary>
        /// Methods pass their arguments straight through, so rules on session order and report
        /// suites are whatever the singleton applies.
        /// </summary>
        public void ClearVars()
        {
            mMeasure.ClearVars();
        }

        public void ConfigureMeasurement(string ReportSuiteIds, string TrackingServer)
        {
            mMeasure.ConfigureMeasurement(ReportSuiteIds, TrackingServer);
        }

        public void Track(IDictionary<string, object> ContextData)
        {
            mMeasure.Track(ContextData);
        }

        public void StartSession()
        {
            mMeasure.StartSession();
        }

        public void StopSession()
        {
            mMeasure.StopSession();
        }
    }
}
