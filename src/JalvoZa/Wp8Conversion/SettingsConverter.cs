/*
 * Moves settings from an older XML settings file into the current stores, once. Convert checks the
 * saved flag, starts the work only once per process by caching the task, awaits it, and then sets
 * the flag. The work reads the file from the local folder, parses its second line into a
 * key-to-string dictionary, copies the known keys into analytics, local settings and preferences,
 * and deletes the file. Every exception is swallowed, so a failed migration still counts as done.
 */
using ARComponentDll;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using Windows.Storage;

namespace JalvoZa.Wp8Conversion
{
    static class SettingsConverter
    {
        /// <summary>
        /// Callers that arrive while the conversion is running await this same task instead of
        /// starting another. It is never reset.
        /// </summary>
        static Task sTask;

        public static async Task Convert()
        {
            if(Impl.ConversionSettings.WP8SettingsConverted)
                return;

            if(sTask == null)
                sTask = _Convert();

            await sTask;

            // This runs after the task completes. Because _Convert catches everything, it also
            // runs when the file was missing or unreadable, so the conversion is not tried again
            // on later runs.
            Impl.ConversionSettings.WP8SettingsConverted = true;
        }

        static async Task _Convert()
        {
            try // was proven to fail in one case
            {
                // Throws when the file does not exist; the catch below turns that into a silent
                // no-op.
                StorageFile file = await ApplicationData.Current.LocalFolder.GetFileAsync("__ApplicationSettings");

                var dict = await ReadIsolatedStorageSettings(file);
                CopySettings(new Adobe.Utils.SettingsContainer(dict));

                // The file is deleted only after the copy succeeded. If reading or copying throws,
                // the file stays in place.
                await file.DeleteAsync();
                file = null; // unlock de file, see "IsolatedStorageSettings::~IsolatedStorageSettings()"
            }
            catch(Exception) { }
        }

        /// <summary>
        /// Builds the dictionary from the file's second line. Each child of the root element needs
        /// a Key element and a Value element, and that Value element must carry a type attribute.
        /// </summary>
        static async Task<Dictionary<string, string>> ReadIsolatedStorageSettings(StorageFile file)
        {
            const string ArraysNamespaceRef = "http://schemas.microsoft.com/2003/10/Serialization/Arrays";
            const string SystemUINamespaceRef = "http://schemas.datacontract.org/2004/07/Windows.UI";

            XName KeyName = XName.Get("Key", ArraysNamespaceRef);
            XName ValueName = XName.Get("Value", ArraysNamespaceRef);
            XName TypeName = XName.Get("type", "http://www.w3.org/2001/XMLSchema-instance");
            XName ColorRName = XName.Get("R", SystemUINamespaceRef);
            XName ColorGName = XName.Get("G", SystemUINamespaceRef);
            XName ColorBName = XName.Get("B", SystemUINamespaceRef);

            using(var stream = await file.OpenSequentialReadAsync())
            using(var reader = new StreamReader(stream.AsStreamForRead()))
            {
                // The first line is discarded.
                reader.ReadLine();
                var keysData = reader.ReadLine();

                Dictionary<string, string> settings = new Dictionary<string, string>();

                // If the file has fewer than two lines, keysData is null, GetBytes throws, and the
                // caller's catch abandons the whole conversion. Otherwise the line is turned into
                // UTF-16 bytes so that XmlReader can read it from a stream.
                using(MemoryStream mem = new MemoryStream(Encoding.Unicode.GetBytes(keysData)))
                {
                    var xmlsettings = XDocument.Load(System.Xml.XmlReader.Create(mem));
                    foreach(var setting in xmlsettings.Root.Elements())
                    {
                        // A malformed entry is skipped on its own without stopping the rest. This
                        // covers a missing Key, Value or type attribute and an unparsable colour
                        // byte.
                        try
                        {
                            string key = setting.Element(KeyName).Value;
                            var valueXml = setting.Element(ValueName);
                            var typeName = valueXml.Attribute(TypeName).Value;
                            // Strips the namespace prefix, so "b:Color" becomes "Color". A name
                            // without a colon is used as is.
                            int colonIndex = typeName.IndexOf(':');
                            if(colonIndex != -1)
                                typeName = typeName.Substring(colonIndex + 1);

                            string value;
                            if(typeName == "Color")
                            {
                                byte r = byte.Parse(valueXml.Element(ColorRName).Value);
                                byte g = byte.Parse(valueXml.Element(ColorGName).Value);
                                byte b = byte.Parse(valueXml.Element(ColorBName).Value);
                                // Packs the colour as 0xRRGGBB written in decimal, with no alpha.
                                // For example, R=255, G=128, B=0 gives 16711680 + 32768 + 0 =
                                // 16744448.
                                value = ((uint)r << 16 | (uint)g << 8 | b).ToString();
                            }
                            else
                            {
                                // Other types keep the element's text unchanged. CopySettings
                                // later converts it through the container's typed getters.
                                value = valueXml.Value;
                            }
                            // A repeated key overwrites the earlier value.
                            settings[key] = value;
                        }
                        catch(Exception) { }
                    }
                }

                return settings;
            }
        }

        /// <summary>
        /// Each setting is written only when its getter returns a value. Where a key is missing,
        /// the current setting stays as it is.
        /// </summary>
        static void CopySettings(Adobe.Utils.SettingsContainer oldSettings)
        {
            var optIn = oldSettings.GetEnumValue<Analytics.OptinOptions>("trackingOptin");
            if(optIn != null)
                Analytics.Impl.AnalyticsSettings.OptIn = optIn.Value;

            var launchCount = oldSettings.GetIntValue("analyticsLaunchTriesNum");
            if(launchCount != null)
                Analytics.Impl.AnalyticsSettings.LaunchCount = launchCount.Value;

            var str = oldSettings.GetStringValue("TrackingVersions");
            if(str != null)
                Analytics.Impl.AnalyticsSettings.TrackingVersions = str;

            // Unlike the other settings, this one is always assigned. It becomes true if the key
            // is present, whatever its value, and false if the key is absent.
            Analytics.Impl.AnalyticsSettings.AnalyticsSessionStarted = oldSettings.GetStringValue("ANALYTICS_SESSION_STARTED") != null;

            str = oldSettings.GetStringValue("AuthorName");
            if(str != null)
                LocalSettings.AuthorName = str;

            var color = oldSettings.GetColorValue("HighlightColor");
            if(color != null)
                LocalSettings.HighlightColor = color.Value;

            color = oldSettings.GetColorValue("StrikeOutColor");
            if(color != null)
                LocalSettings.StrikeOutColor = color.Value;

            color = oldSettings.GetColorValue("UnderlineColor");
            if(color != null)
                LocalSettings.UnderlineColor = color.Value;

            var opac = oldSettings.GetFloatValue("HighlightOpacity");
            if(opac != null)
                LocalSettings.HighlightOpacity = opac.Value;

            opac = oldSettings.GetFloatValue("StrikeOutOpacity");
            if(opac != null)
                LocalSettings.StrikeOutOpacity = opac.Value;

            opac = oldSettings.GetFloatValue("UnderlineOpacity");
            if(opac != null)
                LocalSettings.UnderlineOpacity = opac.Value;

            var count = oldSettings.GetUintValue("StickyNoteCounter");
            if(count != null)
                Preferences.SetCommentingToolHintCount(CommentType.Note, count.Value);

            count = oldSettings.GetUintValue("HighlightCounter");
            if(count != null)
                Preferences.SetCommentingToolHintCount(CommentType.Highlight, count.Value);

            count = oldSettings.GetUintValue("StrikeoutCounter");
            if(count != null)
                Preferences.SetCommentingToolHintCount(CommentType.StrikeOut, count.Value);

            count = oldSettings.GetUintValue("UnderlineCounter");
            if(count != null)
                Preferences.SetCommentingToolHintCount(CommentType.Underline, count.Value);

            var viewMode = oldSettings.GetIntValue("KeyViewMode");
            if(viewMode != null)
            {
                // Only 0 and 1 are mapped. Any other stored mode leaves the current ViewMode
                // unchanged.
                switch(viewMode.Value)
                {
                    case 0: // A_SINGLE_PAGE
                        LocalSettings.ViewMode = PDFViewMode.SinglePage;
                        break;

                    case 1: // A_CONTINUOUS_PAGE
                        LocalSettings.ViewMode = PDFViewMode.Continues;
                        break;
                }
            }
        }
    }
}
