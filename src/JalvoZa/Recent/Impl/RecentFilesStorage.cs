/*
 * Static access to the RecentFiles settings section, which stores the recent-file list as a
 * composite list under a single key. The getter runs on a background thread and the setter on the
 * UI thread, so both take the same lock and cannot interleave.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Adobe.Utils;
using Adobe.Utils.Serialization;

namespace JalvoZa.Recent.Impl
{
    internal sealed class RecentFilesStorage
    {
        const string kRecentFilesSection = "RecentFiles";
		private static readonly ISettingsContainer sSettingsContainer = Settings.Section(kRecentFilesSection);
		private static readonly object sLock = new object();

        static ISettingsContainer SettingsContainer { get { return sSettingsContainer; } }

        const string kListKey = "List";

        public static void Clear()
        {
            // Clear does not take sLock. It removes the list key and then empties the whole
            // section.
            SettingsContainer.Remove(kListKey);
			SettingsContainer.Clear();
        }

        public static IList<RecentFileDataSerialized> List
        {
            get
            {
                lock(sLock)
                {
                    return SettingsContainer.GetListAsComposite<RecentFileDataSerialized>(kListKey);
                }
            }
            set
            {
                lock(sLock)
                {
                    SettingsContainer.SaveListAsComposite(kListKey, value);
                }
            }
        }
    }
}
