/*
 * Wraps the Windows app local settings as string-keyed dictionaries. One process-wide User
 * instance wraps the root LocalSettings values, and Section(name) wraps a named child container;
 * both are created on first request and cached under one static lock. Each instance forwards reads
 * and writes straight to its IPropertySet, so changes land in the platform settings store.
 * ClearAll empties only the wrappers created so far.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Windows.Storage;
using Windows.Foundation.Collections;
using System.Diagnostics;
using Windows.UI;
using ARComponentDll;


namespace Adobe.Utils
{
    /// <summary>
    /// Each instance is a thin pass-through over the property set given to its constructor and
    /// holds no other state.
    /// </summary>
    public class Settings : ISettingsContainer, IDictionary<string, object>, AppSettings
    {
        private static readonly object          sMutex       = new object();
        /// <summary>
        /// volatile lets the unlocked first check in User see a fully published instance.
        /// </summary>
        private static          volatile Settings sUserSettings;
        private static          volatile Dictionary<string, Settings> sSections;

        //---------------------------------------------------------------------

        public static ISettingsContainer User {
            get {
                // Double check locking pattern.
                if (sUserSettings == null) {
                    lock (sMutex) {
                        if (sUserSettings == null) {
                            sUserSettings = new Settings(Root.Values);
                        }
                    }
                }
                return sUserSettings;
            }
        }

        public static ISettingsContainer Section(string sectionName)
        {
            // The lock guards both the lazy creation of the cache and the check-then-add on it, so
            // each section name maps to one wrapper.
            lock (sMutex) {
                if (sSections == null) {
                    sSections = new Dictionary<string, Settings>();
                }

                // CreateContainer with Always opens the named container if it already exists and
                // creates it otherwise, so later runs reuse stored section data.
                if (!sSections.ContainsKey(sectionName)) {
                    // Extract the section out of the local settings...
                    var container = Root.CreateContainer(sectionName, ApplicationDataCreateDisposition.Always);
                    // And create an entry
                    sSections[sectionName] = new Settings(container.Values);
                }
                return sSections[sectionName];
            }
        }

        /// <summary>
        /// Clears the stored values of the user settings and of each cached section; a section not
        /// yet requested in this process is not in the cache, so it is left as it is.
        /// </summary>
        public static void ClearAll()
        {
            lock (sMutex) {
                if (sUserSettings != null) {
                    sUserSettings.Clear();
                }
                if (sSections != null) {
                    foreach (var section in sSections.Values) {
                        section.Clear();
                    }
                }
            }
        }

        private static ApplicationDataContainer Root {
            // Read on each use rather than cached.
            get { return ApplicationData.Current.LocalSettings; }
        }

        public Settings(IPropertySet props)
        {
            mProps = props;
        }

        public IPropertySet PropertySet {
            get { return mProps; }
        }

        public T Get<T>(string key, T defaultValue = default(T))
        {
            return mProps.Get<T>(key, defaultValue);
        }

        //---------------------------------------------------------------------

        public ICollection<string> Keys {
            get {
                return mProps.Keys;
            }
        }

        public ICollection<object> Values {
            get {
                return mProps.Values;
            }
        }

        //---------------------------------------------------------------------
        // IDictionary Implementation
        //---------------------------------------------------------------------

        public object this[string key] {
            get { return mProps[key]; }
            set { mProps[key] = value; }
        }

        public void Add(string key, object value)
        {
            mProps.Add(key, value);
        }

        public bool ContainsKey(string key)
        {
            return mProps.ContainsKey(key);
        }

        public bool Remove(string key)
        {
            return mProps.Remove(key);
        }

        public bool TryGetValue(string key, out object value)
        {
            return mProps.TryGetValue(key, out value);
        }

        public int Count {
            get { return mProps.Count; }
        }

        public bool IsReadOnly {
            get { return mProps.IsReadOnly; }
        }

        public void Add(KeyValuePair<string, object> item)
        {
            mProps.Add(item);
        }

        public void Clear()
        {
            mProps.Clear();
        }

        public bool Contains(KeyValuePair<string, object> item)
        {
            return mProps.Contains(item);
        }

        public void CopyTo(KeyValuePair<string, object>[] array, int arrayIndex)
        {
            mProps.CopyTo(array, arrayIndex);
        }

        public bool Remove(KeyValuePair<string, object> item)
        {
            return mProps.Remove(item);
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            return mProps.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return mProps.GetEnumerator();
        }

        /// <summary>
        /// GetValue, HasValue and SetValue give the indexer and ContainsKey behaviour under method
        /// names; SetValue adds or overwrites.
        /// </summary>
        public object GetValue(string key) {
            return mProps[key];
        }

        public bool HasValue(string key) {
            return mProps.ContainsKey(key);
        }

        public void SetValue(string key, object newValue) {
            mProps[key] = newValue;
        }

        //---------------------------------------------------------------------

        private IPropertySet mProps;

        //---------------------------------------------------------------------

        [Conditional("DEBUG")]
        public static void LogAll()
        {
        }
    }
}
