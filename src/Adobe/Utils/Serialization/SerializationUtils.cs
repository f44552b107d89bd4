/*
 * Turns objects into JSON bytes with DataContractJsonSerializer and back, and builds UTF-8
 * strings, encrypted strings and list storage on top of those byte methods. Lists map to an
 * ApplicationDataCompositeValue keyed by each item's index as a string. The public list methods
 * differ only in the per-item delegate they hand to _ListToComposite or _ListFromComposite: one
 * pair stores items in serialized form, the other stores them as they are.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using Windows.Storage;

namespace Adobe.Utils.Serialization
{
    internal static class SerializationUtils
    {
        #region Strings and byte arrays

        public static string SerializeToString<T>(T value)
        {
            var bytes = Serialize(value);
            // The JSON bytes are read back as UTF-8 text, and DeserializeFromString reverses this
            // with the same encoding.
            return Encoding.UTF8.GetString(bytes, 0, bytes.Length);
        }

        public static T DeserializeFromString<T>(string serialized) where T : class
        {
            return Deserialize<T>(Encoding.UTF8.GetBytes(serialized));
        }

        #endregion Strings and byte arrays

        #region Encrypted strings

        public static System.Threading.Tasks.Task<string> SerializeToEncryptedStringAsync<T>(T instance)
        {
            var bytes = Serialize(instance);
            // Serialization runs synchronously before encryption starts, so a serializer exception
            // is thrown by this call itself rather than through the returned task.
            return EncryptionUtils.Encrypt64Async(bytes);
        }

        public static async System.Threading.Tasks.Task<T> DeserializeFromEncryptedStringAsync<T>(string encrypted) where T : class
        {
            var bytes = await EncryptionUtils.Decrypt64Async(encrypted);
            return Deserialize<T>(bytes);
        }

        #endregion Encrypted strings

        #region Bytes

        public static byte[] Serialize<T>(T instance)
        {
            // DataContract handled with explisit serializer
            var serializer = new DataContractJsonSerializer(typeof(T));
            using (var ms = new MemoryStream())
            {
                serializer.WriteObject(ms, instance);
                ms.Seek(0, SeekOrigin.Begin);
                return ms.ToArray();
            }
        }

        public static T Deserialize<T>(byte[] bytes) where T : class
        {
            // DataContract handled with explisit serializer
            var serializer = new DataContractJsonSerializer(typeof(T));
            using (var ms = new MemoryStream(bytes))
            {
                // The as cast returns null instead of throwing when the JSON reads back as a
                // different type, which is why T must be a class.
                return serializer.ReadObject(ms) as T;
            }
        }

        #endregion Bytes

        #region Lists Serializations To Composite

        public static ApplicationDataCompositeValue SerializeListToComposite<T>(IList<T> value)
        {
            Action<ApplicationDataCompositeValue, string, T> proc =
                (composite, key, item) =>
            {
                // Each item is stored in serialized form through SaveSerialized, which pairs with
                // GetSerialized in DeserializeListFromComposite.
                composite.SaveSerialized<T>(key, item);
            };
            return _ListToComposite<T>(value, proc);
        }

        public static List<T> DeserializeListFromComposite<T>(ApplicationDataCompositeValue serialized) where T : class
        {
            Func<ApplicationDataCompositeValue, string, T> proc =
                (composite, key) =>
            {
                return serialized.GetSerialized<T>(key);
            };
            return _ListFromComposite<T>(serialized, proc);
        }

        public static ApplicationDataCompositeValue SaveListToComposite<T>(IList<T> value)
        {
            Action<ApplicationDataCompositeValue, string, T> proc =
                (composite, key, item) =>
            {
                // Items are stored unconverted, so T has to be a type the composite can hold
                // directly.
                composite[key] = item;
            };
            return _ListToComposite<T>(value, proc);
        }

        public static List<T> ReadListFromComposite<T>(ApplicationDataCompositeValue serialized) where T : class
        {
            Func<ApplicationDataCompositeValue, string, T> proc =
                (composite, key) =>
            {
                // A stored value that is not a T makes this cast throw.
                return (T)composite[key];
            };
            return _ListFromComposite<T>(serialized, proc);
        }

        private static ApplicationDataCompositeValue _ListToComposite<T>(IList<T> value, Action<ApplicationDataCompositeValue, string, T> proc)
        {
            var composite = new ApplicationDataCompositeValue();
            // Example: the list [a, b] becomes key "0" for a and key "1" for b, and an empty list
            // yields an empty composite.
            for (var i = 0; i < value.Count; i++)
            {
                var key = i.ToString();
                var item = value[i];
                proc(composite, key, item);
            }
            return composite;
        }

        private static List<T> _ListFromComposite<T>(ApplicationDataCompositeValue serialized, Func<ApplicationDataCompositeValue, string, T> proc) where T : class
        {
            var list = new List<T>();
            // Reads index keys from "0" up to the highest one present; a missing index key (an
            // item that was not stored) reads back as null.
            var last = -1;
            foreach (var k in serialized.Keys)
            {
                int index;
                // Keys that are not integers are ignored, and only the highest index is kept
                // because the next loop walks every index up to it.
                if (int.TryParse(k, out index) && index > last)
                {
                    last = index;
                }
            }
            // Example: keys "0", "2" and "x" give last = 2 and a three-item list whose middle item
            // is null. A composite with no numeric keys leaves last at -1 and returns an empty
            // list.
            for (var i = 0; i <= last; i++)
            {
                var key = i.ToString();
                var item = serialized.ContainsKey(key) ? proc(serialized, key) : null;
                list.Add(item);
            }
            return list;
        }

        #endregion Lists Serializations To Composite
    }
}
