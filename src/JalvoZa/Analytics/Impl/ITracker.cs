/*
 * Internal analytics tracker contract. It configures report suites and the tracking server,
 * toggles SSL, debug logging and offline tracking with a hit limit, holds visitor ID and app
 * state, sends context data via Track, and starts or stops sessions.
 */
using System.Collections.Generic;

namespace JalvoZa.Analytics.Impl {
    interface ITracker {
        void Track(IDictionary<string, object> ContextData);
        string appState { get; set; }
        string currencyCode { get; set; }
        bool debugLogging { get; set; }
        void ClearVars();
        bool offlineTrackingEnabled { get; set; }
        int offlineHitLimit { get; set; }
        string reportSuiteIDs { get; set; }
        bool ssl { get; set; }
        string visitorID { get; set; }
        void ConfigureMeasurement(string ReportSuiteIds, string TrackingServer);
        void StartSession();
        void StopSession();
    }
}
