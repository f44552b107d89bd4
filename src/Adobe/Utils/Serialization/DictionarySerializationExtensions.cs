namespace Adobe.Utils.Serialization
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Threading.Tasks;
    using Windows.Storage;
    using System.Diagnostics.Contracts;

    /// <summary>
    /// Serialization helpers for storing objects in a dictionary (as might be returned by visual states
    /// or application storage settings).
    /// </summary>
    /// <remarks>
    /// The basic serializer will map strings and primitive types into dictionaries.  Various libraries
    /// can help convert more complex objects--for example, DataContractSerializer, json.net, or protobuf-net.
    /// Some common extension methods are provided by this class for those like JSON that produce strings.
    /// </remarks>
    internal static class DictionarySerializationExtensions
    {
        /// <summary>
        /// Strings longer than this many chars are stored as a composite of pieces; 2500 chars
        /// become pieces of 1024, 1024 and 452.
        /// </summary>
        private const int kChunkSize = 1024;

        // Note that the use of strongly-typed methods as delegates is OK (rather then more awkward anonymous functions)
        // since the compile will cache delegates.

        #region Serializers returning strings

        public static void SaveSerialized<T>(this IDictionary<string, object> appSettings, string key, T value)
        {
            SaveEncoded(appSettings, key, value, SerializationUtils.SerializeToString);
        }

        public static T GetSerialized<T>(this IDictionary<string, object> appSettings, string key) where T : class
        {
            return GetEncoded<T, string>(appSettings, key, SerializationUtils.DeserializeFromString<T>);
        }

        #endregion

        #region Encryped Serializers
        public static Task SaveEncyptedAsync<T>(this IDictionary<string, object> appSettings, string key, T value)
        {
            return SaveEncodedAsync(appSettings, key, value, SerializationUtils.SerializeToEncryptedStringAsync);
        }

        public static Task<T> GetEncyptedAsync<T>(this IDictionary<string, object> appSettings, string key) where T : class
        {
            return GetEncodedAsync<T, string>(appSettings, key, SerializationUtils.DeserializeFromEncryptedStringAsync<T>);
        }
        #endregion

        #region Serializes that use composite rather than strings

        public static void SaveDictAsComposite<T>(this IDictionary<string, object> appSettings, string key, IDictionary<string, T> value)
        {
           SaveEncoded(appSettings, key, value, SerializeToComposite);
        }

        public static IDictionary<string, T> GetDictAsComposite<T>(this IDictionary<string, object> appSettings, string key) where T : class
        {
            return GetEncoded<IDictionary<string, T>, ApplicationDataCompositeValue>(appSettings, key, DeserializeFromComposite<T>);
        }

        public static void SaveListAsComposite<T>(this IDictionary<string, object> appSettings, string key, IList<T> value)
        {
           SaveEncoded(appSettings, key, value, SerializationUtils.SerializeListToComposite);
        }

        public static IList<T> GetListAsComposite<T>(this IDictionary<string, object> appSettings, string key) where T : class
        {
            return GetEncoded<IList<T>, ApplicationDataCompositeValue>(appSettings, key, SerializationUtils.DeserializeListFromComposite<T>);
        }

		#endregion

		#region Implementation: SaveEncoded

		/// <summary>
		/// A null value or any serializer or store failure removes the key, so a stale value never
		/// survives a failed save.
		/// </summary>
		private static void SaveEncoded<T, S>(this IDictionary<string, object> appSettings, string key, T value, Func<T, S> serializer)
        {
            // If an error occurs the value is removed.
            if (value != null)
            {
                try
                {
                    S serialized = serializer(value);
                    _SaveEncoded(appSettings, key, serialized);
                }
                catch (Exception)
                {
                    appSettings.Remove(key);
                }
            }
            else
            {
                appSettings.Remove(key);
            }
        }

        /// <summary>
        /// Both a null value and a caught failure fall through to the Remove below; only a
        /// successful store returns early.
        /// </summary>
        private static async Task SaveEncodedAsync<T, S>(this IDictionary<string, object> appSettings, string key, T value, Func<T, Task<S>> serializer)
        {
            // If an error occurs the value is removed.
            if (value != null)
            {
                try
                {
                    S serialized = await serializer(value);
                    _SaveEncoded(appSettings, key, serialized);
                    return;
                }
                catch (Exception)
                {
                }
            }

            appSettings.Remove(key);
        }
		#endregion

		#region Implementation: GetEncoded

		// Core implementation
		private static void _SaveEncoded<S>(this IDictionary<string, object> appSettings, string key, S serialized)
        {
            // For strings we have to save in chunks
            if (IsStringType<S>())
            {
                // Routed through the chunking path because a single settings entry has a size
                // limit.
                appSettings.SaveStringValue(key, (string)(object)serialized);
            }
            else
            {
                // Regular save
                appSettings[key] = serialized;
            }
        }

        private static T GetEncoded<T, S>(IDictionary<string, object> appSettings, string key, Func<S, T> deserializer)
            where T: class
            where S: class
        {
            // Any read or deserialize failure yields null, same as a missing key, so callers
            // cannot tell the two apart.
            try
            {
                var serialized = _GetEncoded<S>(appSettings, key);
                if (serialized != null)
                {
                    return deserializer(serialized);
                }
            }
            catch (Exception)
            {
            }

            return default(T);
        }

        private static async Task<T> GetEncodedAsync<T, S>(this IDictionary<string, object> appSettings, string key, Func<S, Task<T>> deserializer)
            where T: class
            where S: class
        {
            try
            {
                var serialized = _GetEncoded<S>(appSettings, key);
                if (serialized != null)
                {
                    return await deserializer(serialized);
                }
            }
            catch (Exception)
            {
            }

            return default(T);
        }

        // Core implementation
        private static S _GetEncoded<S>(IDictionary<string, object> appSettings, string key)
            where S : class
        {
            if (IsStringType<S>())
            {
                // Reads either a plain string or a chunked composite, matching whichever form
                // SaveStringValue wrote.
                return (S) (object) appSettings.GetStringValue(key);
            }
            else
            {
                return appSettings.Get<S>(key, default(S));
            }
        }

        #endregion

        #region String chunking

        // IsType used to special case string since is chunked up for larger messages.
        private static bool IsStringType<S>()
        {
            return typeof(string).Equals(typeof(S));
        }

		// Use the settings string type for storing composite strings, since settings as a limit on size of one element
		// (which is less than on that can be saved to the isolated storage).  Note that we save strings as direct setting strings
		// rather than serializing into a composite (which then holds a variable number of fixed size strings, to save space).  
		public static void SaveStringValue(this IDictionary<string, object> appSettings, string key, string value)
        {
            // A null value throws here; SaveEncoded guards against null only before serializing,
            // not for a serializer returning null.
            if (value.Length <= kChunkSize)
            {
                appSettings[key] = value;
            }
            else
            {
                // Break the string up
                var list = new List<string>();
                int start = 0;       // next char to store
                var remaining = value.Length;          // how much string remains to be stored
                // Each pass takes at most kChunkSize chars; the last piece holds the remainder, so
                // joining the pieces in order rebuilds the text.
                while (remaining > 0)
                {
                    var pieceSize = Math.Min(remaining, kChunkSize);
                    var piece = value.Substring(start, pieceSize);
                    list.Add(piece);

                    start += pieceSize;
                    remaining -= pieceSize;
                }
                appSettings[key] = SerializationUtils.SaveListToComposite<string>(list);
            }
        }

        public static string GetStringValue(this IDictionary<string, object> appSettings, string key)
        {
            if (appSettings.ContainsKey(key))
            {
                var obj = appSettings[key];
                // A composite stored under this key by other code would be read as string chunks;
                // any other type returns null.
                if (obj is string)
                {
                    return (string)obj;
                }
                else if (obj is ApplicationDataCompositeValue)
                {
                    var pieces = SerializationUtils.ReadListFromComposite<string>((ApplicationDataCompositeValue)obj);
                    // Joining with a null separator concatenates pieces with nothing between them.
                    return string.Join(null, pieces.ToArray());
                }
            }

            return null;
        }

		#endregion

		#region Composite

		/// <summary>
		/// Each entry is written through SaveSerialized, so a null entry, or one whose serializing
		/// fails, is left out of the composite rather than failing the whole save.
		/// </summary>
		private static ApplicationDataCompositeValue SerializeToComposite<T>(IDictionary<string, T> value)
        {
            var composite = new ApplicationDataCompositeValue();
            foreach (var key in value.Keys)
            {
                var v = value[key];
                composite.SaveSerialized(key, v);
            }

            return composite;
        }

        private static IDictionary<string, T> DeserializeFromComposite<T>(ApplicationDataCompositeValue serialized) where T : class
        {
	        var dict = new Dictionary<string, T>();
            foreach (var key in serialized.Keys)
            {
                // Entries that fail to deserialize come back as null and are still added under
                // their key.
                var v = serialized.GetSerialized<T>(key);
                dict[key] = v;
            }

            return dict;
        }
        #endregion
    }
}
