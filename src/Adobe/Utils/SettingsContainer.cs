using System;
using System.Collections.Generic;
using Windows.Storage;
using Windows.UI;
using Windows.UI.Xaml;

namespace Adobe.Utils
{
    /// <summary>
    /// This class takes key/value pairs which are strings and converts them using sensible defaults; for example colours are converted
    /// from a string-ified integer that represents the hexadecimal value into a colour object, and so on.
    /// Common core settings should be stored here.
    /// </summary>
    class SettingsContainer
    {
        private readonly IReadOnlyDictionary<string, string> mStorageSettings;

        /// <summary>
        /// The dictionary is held by reference; later changes to it are seen by every getter.
        /// </summary>
        public SettingsContainer(IReadOnlyDictionary<string, string> storageSettings)
        {
            mStorageSettings = storageSettings;
        }

        //---------------------------------------------------------------------

        public string this[string key] {
            get {
                // A missing key reads as null instead of throwing, and the typed getters treat
                // null as "no value".
                if (mStorageSettings.ContainsKey(key)) {
                    return mStorageSettings[key];
                }
                return null;
            }
        }

        //---------------------------------------------------------------------

		public string GetStringValue(string key)
        {
            return this[key];
        }

		public int? GetIntValue(string key)
        {
			return _GetValue(key, oldValue => int.Parse(oldValue));
        }

		public uint? GetUintValue(string key)
        {
			return _GetValue(key, oldValue => uint.Parse(oldValue));
        }

		public float? GetFloatValue(string key)
        {
			return _GetValue(key, oldValue => float.Parse(oldValue));
        }


        public DateTime? GetDateTimeValue(string key)
        {
            return _GetValue(key, oldValue => {
                // The format is always the same so I can make this assumption

                // Become cultural insensitive
                var format = new System.Runtime.Serialization.DateTimeFormat("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                // The date is parsed through the format provider of this fixed pattern, so the
                // device culture does not change how it reads.
                return DateTime.Parse(oldValue, format.FormatProvider);
            });
        }

        public Color? GetColorValue(string key)
        {
            return _GetValue(key, oldValue => {
                // The value is a decimal integer holding RGB in its low 24 bits. For example
                // 16711680 gives r 255, g 0, b 0; higher bits are dropped and alpha is always
                // fully opaque.
                var value = int.Parse(oldValue);

                // After looking this up, I felt like doing something funky:
                // http://stackoverflow.com/questions/364710/how-can-i-use-shifting-to-spread-out-an-integers-bytes/364720#364720
                var r = (byte)((value >> 16) & 0xFF);
                var g = (byte)((value >> 8) & 0xFF);
                var b = (byte)(value & 0xFF);

                return Color.FromArgb(0xFF, r, g, b);
            });
        }

        public TEnum? GetEnumValue<TEnum>(string key) where TEnum : struct
        {
            // Enum names are matched case-sensitively, and a number that is not a defined member
            // still parses to that number.
            return _GetValue(key, oldValue => (TEnum)Enum.Parse(typeof(TEnum), oldValue));
        }

        /// <summary>
        /// Any parser exception gives null, so a bad stored value cannot be told apart from a
        /// missing one.
        /// </summary>
        public T GetCustomValue<T>(string key, Func<string, T> parser) where T : class
        {
            var oldValue = this[key];
            if (oldValue != null) {
                try {
                    return parser(oldValue);
                } catch (Exception) {
                    // Just silently ignore any errors
                    // The value returned from this function should be null
                }
            }
            return null;
        }

        /// <summary>
        /// Shared by the typed getters: a missing key or a failed parse both give null. Numeric
        /// parsing follows the current culture.
        /// </summary>
        private T? _GetValue<T>(string key, Func<string, T> parser) where T : struct
        {
            var oldValue = this[key];
            if (oldValue != null) {
                try {
                    return parser(oldValue);
                } catch (Exception) {
                    // Just silently ignore any errors
                    // The value returned from this function should be null
                }
            }
            return null;
        }
    }
}
