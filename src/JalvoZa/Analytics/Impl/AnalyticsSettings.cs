/*
 * Persists analytics state in a named settings section: the user's opt-in choice, the launch count
 * used to decide when to ask for it, a tracking-versions string and a session-started flag. The
 * section is fetched on first use and cached in a static field. Reads go through the container's
 * Get with a default. Writes cast the container to AppSettings to call SetValue.
 */
namespace JalvoZa.Analytics.Impl
{    
    class AnalyticsSettings
    {
        /// <summary>
        /// Looked up once by SettingsContainer and then reused by every property below.
        /// </summary>
        private static Adobe.Utils.ISettingsContainer sSettingsContainer;

        private static Adobe.Utils.ISettingsContainer SettingsContainer
        { 
            get
            {
                if(sSettingsContainer == null)
                {
                    sSettingsContainer = Adobe.Utils.Settings.Section("Analytics");
                }

                return sSettingsContainer;
            }
        }

        private const string OPT_IN_PREFS_KEY = "trackingOptin";
        private const string ANALYTICS_LAUNCH_TRIES_NUM = "analyticsLaunchTriesNum"; 
        private const string TRACKING_VERSIONS_KEY = "TrackingVersions";
        private const string ANALYTICS_SESSION_STARTED_KEY = "ANALYTICS_SESSION_STARTED";


        /// <summary>
        /// Common place for opt in info read/write. 
        /// </summary> 
        public static OptinOptions OptIn
        {
            // Reads OPTIN_UNSET until a choice has been stored.
            get
            {
                // The enum is stored as its int value and cast back to OptinOptions on read.
                return (OptinOptions)SettingsContainer.Get<int>(OPT_IN_PREFS_KEY, (int)OptinOptions.OPTIN_UNSET);
            }

            // Writing requires the container to be an AppSettings; any other container type would
            // make the cast throw InvalidCastException.
            set
            {
                ((ARComponentDll.AppSettings)SettingsContainer).SetValue(OPT_IN_PREFS_KEY, (int)value);
            }
        }

        public static int LaunchCount
        {
            get
            {
                // Starts at 0; ARAnalytics increments it on each opt-in check while the choice is
                // unset.
                return SettingsContainer.Get<int>(ANALYTICS_LAUNCH_TRIES_NUM, defaultValue: 0);
            }

            set
            {
                ((ARComponentDll.AppSettings)SettingsContainer).SetValue(ANALYTICS_LAUNCH_TRIES_NUM, value);
            }
        }

        public static string TrackingVersions
        {
            get
            {
                // No default is passed here, so a missing key yields whatever Get returns for that
                // case.
                return SettingsContainer.Get<string>(TRACKING_VERSIONS_KEY);
            }

            set
            {
                ((ARComponentDll.AppSettings)SettingsContainer).SetValue(TRACKING_VERSIONS_KEY, value);
            }
        }

        public static bool AnalyticsSessionStarted
        {
            get
            {
                return SettingsContainer.Get<bool>(ANALYTICS_SESSION_STARTED_KEY, defaultValue: false);
            }

            set
            {
                ((ARComponentDll.AppSettings)SettingsContainer).SetValue(ANALYTICS_SESSION_STARTED_KEY, value);
            }
        }
        
    }
}
