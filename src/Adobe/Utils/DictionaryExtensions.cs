/*
 * Reads a typed value from a string-keyed dictionary, returning the default when the key is
 * missing or holds another type.
 */
using System.Collections.Generic;

namespace Adobe.Utils {
    internal static class DictionaryExtensions {
        public static T Get<T>(this IDictionary<string, object> appSettings, string key, T defaultValue = default(T)) {
            if(appSettings.ContainsKey(key)) {
                var v = appSettings[key];
                if(v is T)
                    return (T)v;
            }
            return defaultValue;
        }
    }
}
