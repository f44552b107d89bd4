/*
 * Keeps the saved state of a one-time WP8 migration in its own settings section: whether old
 * settings were copied, how many file conversion attempts are left, and the lists of failed and
 * renamed files. The two lists are stored as composite values and deserialized on every read.
 * Changing a list that was read does not save anything; the whole list must be assigned back.
 */
using System.Collections.Generic;
using Adobe.Utils;
using Adobe.Utils.Serialization;
using ARComponentDll;
using Windows.Storage;

namespace JalvoZa.Wp8Conversion.Impl
{
    static class ConversionSettings
    {
        static ISettingsContainer sSettings = Settings.Section("WP8Conversion");
        const string ConvertedWP8SettingsKey = "ConvertedWP8Settings";
        const string ConvertedWP8FilesKey = "ConvertedWP8Files";
        /// <summary>
        /// The getter returns this starting number of attempts until a value has been stored.
        /// </summary>
        const int kConversionRetryCount = 5;

        public static bool WP8SettingsConverted
        {
            get { return sSettings.Get(ConvertedWP8SettingsKey, false); }
            set { sSettings.SetValue(ConvertedWP8SettingsKey, value); }
        }

        public static uint WP8FileConversionAttemptsRemaining
        {
            get
            {
                // With nothing stored yet this reads as 5. Once the caller writes a count, that
                // stored count is used instead.
                return sSettings.Get(ConvertedWP8FilesKey, (uint)kConversionRetryCount);
            }
            set { sSettings.SetValue(ConvertedWP8FilesKey, value); }
        }

        const string FailedFilesKey = "FailedFiles";
        public static IList<string> FailedFiles
        {
            get
            {
                // A missing entry reads as null, so the getter returns an empty list and never
                // null.
                var compo = sSettings.Get(FailedFilesKey, (ApplicationDataCompositeValue)null);
                if(compo == null)
                    return new List<string>();
                return SerializationUtils.DeserializeListFromComposite<string>(compo);
            }
            set
            {
                // Assigning null stores null, which the getter later reads back as an empty list.
                var composite = value != null ? SerializationUtils.SerializeListToComposite(value) : null;
                sSettings.SetValue(FailedFilesKey, composite);
            }
        }

        const string RenamedFilesKey = "RenamedFiles";
        public static IList<RenamedFile> RenamedFiles
        {
            get
            {
                var compo = sSettings.Get(RenamedFilesKey, (ApplicationDataCompositeValue)null);
                if(compo == null)
                    return new List<RenamedFile>();
                return SerializationUtils.DeserializeListFromComposite<RenamedFile>(compo);
            }
            set
            {
                // Works the same way as the failed-files setter: null clears the stored list.
                var composite = value != null ? SerializationUtils.SerializeListToComposite(value) : null;
                sSettings.SetValue(RenamedFilesKey, composite);
            }
        }


    }
}
