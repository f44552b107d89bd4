// Plain stand-in for the analytics SDK's ADMS.Measurement (an analytics service: not rebuilt).
// It keeps the settings the app gives it and holds the hits of a running session in memory;
// nothing is sent anywhere.
using System.Collections.Generic;

namespace ADMS.Measurement
{
    public sealed class ADMS_Measurement
    {
        private static readonly ADMS_Measurement sInstance = new ADMS_Measurement();
        private readonly List<IDictionary<string, object>> mHits = new List<IDictionary<string, object>>();
        private bool mSessionRunning;
        private string mTrackingServer;

        public static ADMS_Measurement Instance
        {
            get { return sInstance; }
        }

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
            appState = null;
            currencyCode = null;
        }

        public void ConfigureMeasurement(string rsids, string server)
        {
            reportSuiteIDs = rsids;
            mTrackingServer = server;
        }

        public void Track(IDictionary<string, object> contextData)
        {
            if (!mSessionRunning)
                return;
            lock (mHits)
            {
                mHits.Add(new Dictionary<string, object>(contextData ?? new Dictionary<string, object>()));
                if (offlineHitLimit > 0 && mHits.Count > offlineHitLimit)
                    mHits.RemoveAt(0);
            }
        }

        public void StartSession()
        {
            mSessionRunning = true;
        }

        public void StopSession()
        {
            mSessionRunning = false;
            lock (mHits)
                mHits.Clear();
        }
    }
}
