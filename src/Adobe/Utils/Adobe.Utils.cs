using ARComponentDll;

namespace Adobe.Utils
{
    /// <summary>
    /// A repository of objects keyed off a case-sensitive string key/name.
    /// </summary>
    public interface ISettingsContainer : System.Collections.Generic.IDictionary<string, object>,
        System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<string, object>>,
        System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, object>>,
        System.Collections.IEnumerable, AppSettings
    {
        /// <summary>
        /// Get a setting named key, or defaultValue.
        /// </summary>
        T Get<T>(string key, T defaultValue = default(T));
    }
}
