// Plain stand-in for the analytics SDK's ADMS.Measurement (an analytics service: not rebuilt).
// It keeps the settings the app gives it; sessions and hits are taken and nothing is sent or kept.
using System.Collections.Generic;

namespace ADMS.Measurement
{
    public sealed class ADMS_Measurement
    {
        private static readonly ADMS_Measurement sInstance = new ADMS_Measurement();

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
        }

        public void Track(IDictionary<string, object> contextData)
        {
        }

        public void StartSession()
        {
        }

        public void StopSession()
        {
        }
    }
}
