/*
 * Keeps the app's user preferences in the user settings container under fixed string keys. Hint
 * counts, export options, storage flags, the save location, the service environment and the theme
 * are stored there. Enum-valued preferences are stored as ints and checked on read, so a missing
 * or unrecognised value falls back to a default. The environment and theme setters compare against
 * the effective current value first and skip the write when nothing would change.
 */
namespace JalvoZa
{
    using System;
    using System.Diagnostics;

    using Adobe;

    internal static class Preferences
    {
        public const uint kMaxCommentsHintCount = 3;

        /// <summary>
        /// Gets the number of times the hint for the specified commenting tool has been shown.
        /// </summary>
        /// <param name="commentType">A value from the CommentType enumeration enum</param>
        public static uint GetCommentingToolHintCount(ARComponentDll.CommentType commentType)
        {
            uint hintCount = 0;
            // The count is 0 when the key has never been written, and also for kText or any other
            // type not listed here, since no key is read for those.
            switch (commentType)
            {
                case ARComponentDll.CommentType.kStickyNote:
                    hintCount = UserSettings.Get<uint>("StickyNoteHintCount", 0u);
                    break;
                case ARComponentDll.CommentType.kHighlight:
                    hintCount = UserSettings.Get<uint>("HighlightHintCount", 0u);
                    break;
                case ARComponentDll.CommentType.kStrikethrough:
                    // The strikethrough tool uses the key "StrikeoutHintCount", and the setter
                    // must use the same key or the count will not round-trip.
                    hintCount = UserSettings.Get<uint>("StrikeoutHintCount", 0u);
                    break;
                case ARComponentDll.CommentType.kUnderline:
                    hintCount = UserSettings.Get<uint>("UnderlineHintCount", 0u);
                    break;
            }
            return hintCount;
        }

        /// <summary>
        /// Set the number of times the hint for the specified commenting tool has been shown.
        /// </summary>
        /// <param name="commentType">A value from the CommentType enumeration enum</param>
        /// <param name="value">The value for the specified tool</param>
        public static void SetCommentingToolHintCount(ARComponentDll.CommentType commentType, uint value)
        {
            // Only the four tool types that the getter reads are stored; any other type is ignored
            // without error.
            switch (commentType)
            {
                case ARComponentDll.CommentType.kStickyNote:
                    UserSettings["StickyNoteHintCount"] = value;
                    break;
                case ARComponentDll.CommentType.kHighlight:
                    UserSettings["HighlightHintCount"] = value;
                    break;
                // Text comments have no hint count, so setting one is a no-op and reading it back
                // gives 0.
                case ARComponentDll.CommentType.kText:
                    break;
                case ARComponentDll.CommentType.kStrikethrough:
                    UserSettings["StrikeoutHintCount"] = value;
                    break;
                case ARComponentDll.CommentType.kUnderline:
                    UserSettings["UnderlineHintCount"] = value;
                    break;
            }
        }

        private const string EnvironmentKindKey = "EnvironmentKind";

        /// <summary>
        /// Maps the effective environment kind to the singleton parameter object for that
        /// environment, cast to the session interface.
        /// </summary>
        public static WelroFen.Session.IRalleLioParams Environment
        {
            get
            {
                switch (EnvironmentKind)
                {
                    case EnvironmentKindEnum.kProduction:
                        return (WelroFen.Session.IRalleLioParams)WelroFen.Reader.ProductionParams.Instance;

                    case EnvironmentKindEnum.kStage:
                        return (WelroFen.Session.IRalleLioParams)WelroFen.Reader.StageParams.Instance;

                    case EnvironmentKindEnum.kDev:
                        return (WelroFen.Session.IRalleLioParams)WelroFen.Reader.DevParams.Instance;

                    case EnvironmentKindEnum.kTest:
                        return (WelroFen.Session.IRalleLioParams)WelroFen.Reader.TestParams.Instance;

                    // EnvironmentKind only ever returns one of the four listed values, so this
                    // throw is reached only if the enum gains a member that has no case above.
                    default:
                        throw new InvalidOperationException();
                }
            }
        }

        public static EnvironmentKindEnum EnvironmentKind
        {
            get
            {
                // The stored int is checked against the four known kinds: a stored 2 yields kDev,
                // while a stored 7 casts to an undefined enum value, misses every case and falls
                // back to kProduction.
                var settings = UserSettings;
                var kind = GetCurrentEnvironmentKind(settings);
                if (kind.HasValue)
                {
                    switch (kind.Value)
                    {
                        case EnvironmentKindEnum.kProduction:
                        case EnvironmentKindEnum.kStage:
                        case EnvironmentKindEnum.kDev:
                        case EnvironmentKindEnum.kTest:
                            return kind.Value;
                    }
                }

                return DefaultEnvironmentKind;
            }

            set
            {
                var settings = UserSettings;
                // An absent key counts as the default, so assigning kProduction when nothing is
                // stored writes nothing and the key stays absent.
                var currentValue = GetCurrentEnvironmentKind(settings) ?? DefaultEnvironmentKind;
                if (value == currentValue)
                {
                    return;
                }

                settings.SetValue(EnvironmentKindKey, (int)value);
            }
        }

        private static EnvironmentKindEnum DefaultEnvironmentKind
        {
            get { return EnvironmentKindEnum.kProduction; }
        }

        /// <summary>
        /// Returns null when the key is missing or holds something other than a boxed int, such as
        /// a string, and it does not check that the int is a defined enum member.
        /// </summary>
        private static EnvironmentKindEnum? GetCurrentEnvironmentKind(ARComponentDll.AppSettings settings)
        {
            if (settings.HasValue(EnvironmentKindKey))
            {
                var value = settings.GetValue(EnvironmentKindKey);
                if (value is int)
                {
                    // The int maps by declaration order: 0 is kProduction, 1 kStage, 2 kDev and 3
                    // kTest.
                    return (EnvironmentKindEnum)(int)value;
                }
            }

            return null;
        }

        private const string ExportFormatKey = "ExportFormat";

        public static string ExportFormat
        {
            // Returns null until a format has been saved.
            get { return UserSettings.Get<string>(ExportFormatKey, null); }
            set { UserSettings.SetValue(ExportFormatKey, value); }
        }

        private const string ExportLanguageKey = "ExportLanguage";

        public static string ExportOcrLanguage
        {
            // Stored under "ExportLanguage", not a key named after the property.
            get { return UserSettings.Get<string>(ExportLanguageKey, null); }
            set { UserSettings.SetValue(ExportLanguageKey, value); }
        }

        private const string HasSDCardKey = "HasSDCard";

        public static bool HasSDCard
        {
            // Reads false until a value has been stored.
            get { return UserSettings.Get<bool>(HasSDCardKey, false); }
            set { UserSettings.SetValue(HasSDCardKey, value); }
        }

        private const string IsSignedInToOneDriveKey = "IsSignedInToOneDrive";

        public static bool IsSignedInToOneDrive
        {
            // Reads false until a value has been stored.
            get { return UserSettings.Get<bool>(IsSignedInToOneDriveKey, false); }
            set { UserSettings.SetValue(IsSignedInToOneDriveKey, value); }
        }

        private const string DiagnosticErrorsKey = "DiagnosticErrors";
        private const bool kDiagnosticErrorsKeyDefault = false;

        public static bool DiagnosticErrors
        {
            get
            {
                return kDiagnosticErrorsKeyDefault;
            }

            set
            {
                UserSettings.SetValue(DiagnosticErrorsKey, value);
            }
        }

        private const string LogConsoleKey = "LogConsole";
        public static bool LogConsole
        {
            get
            {
                return false;
            }

            set
            {
                UserSettings.SetValue(LogConsoleKey, value);
            }
        }

        private const string LogUseFlowKey = "LogUseFlow";
        public static bool LogUseFlow
        {
            get
            {
                return false;
            }

            set
            {
                UserSettings.SetValue(LogUseFlowKey, value);
            }
        }

        private const string LogUseTimeStampKey = "LogUseTimeStamp";
        public static bool LogUseTimeStamp
        {
            get
            {
                return false;
            }

            set
            {
                UserSettings.SetValue(LogUseTimeStampKey, value);
            }
        }

        private const string LogUseAsyncKey = "LogUseAsync";
        public static bool LogUseAsync
        {
            get
            {
                return false;
            }

            set
            {
                UserSettings.SetValue(LogUseAsyncKey, value);
            }
        }

        /// <summary>
        /// Because of the Conditional attribute, calls to this method are removed unless
        /// CONSOLE_LOGGING is defined where the call is compiled.
        /// </summary>
        [Conditional("CONSOLE_LOGGING")]
        public static void InitLogging()
        {
        }

        /// <summary>
        /// Each access fetches the user container from Adobe.Utils.Settings.User, and every
        /// preference in this class reads and writes through it.
        /// </summary>
        private static Adobe.Utils.ISettingsContainer UserSettings
        {
            get { return Adobe.Utils.Settings.User; }
        }

        /// <summary>
        /// The numeric values, 0 to 3, are what the environment preference stores, so reordering
        /// these members would change the meaning of saved settings.
        /// </summary>
        public enum EnvironmentKindEnum
        {
            kProduction,
            kStage,
            kDev,
            kTest
        }

        public enum SaveAsPlace
        {
            /// <summary>
            /// Use to query current value only; do not try to assign to preference.
            /// </summary>
            kNotSet = -1,
            /// <summary>
            /// Values start at 1, leaving 0 unused. The getter treats a stored 0 as unset without
            /// failing its assertion.
            /// </summary>
            kPhone = 1,
            kSDCard = 2,
            kRalleLio = 3,
            kOneDrive = 4
        }

        private const string DefaultSaveAsPlaceKey = "DefaultSaveAsPlace";

        public static Preferences.SaveAsPlace DefaultSaveAsPlace
        {
            get
            {
                // The default of -1 makes an absent key read as kNotSet.
                int result = UserSettings.Get<int>(DefaultSaveAsPlaceKey, (int)SaveAsPlace.kNotSet);
                int minSaveAsPlaceValue = (int)SaveAsPlace.kNotSet;
                int maxSaveAsPlaceValue = (int)SaveAsPlace.kOneDrive;
                // Accepted values are -1 and 1 through 4. For example, 3 maps to kRalleLio, while 5
                // falls through to kNotSet.
                if((result == minSaveAsPlaceValue) ||
                    ((result >= (int)SaveAsPlace.kPhone) && (result <= maxSaveAsPlaceValue))
                    )
                {
                    return (Preferences.SaveAsPlace)result;
                }
                else
                {
                    // Both 0 and any other out-of-range value, such as 5, return kNotSet, but only
                    // values other than 0 fail this assertion in debug builds.
                    Debug.Assert(result == 0, "unexpected saveAsPlace preferences value");
                    return Preferences.SaveAsPlace.kNotSet;
                }
            }
            set { UserSettings.SetValue(DefaultSaveAsPlaceKey, (int)value); }
        }

        /// <summary>
        /// kDark is stored as 0 and kLight as 1.
        /// </summary>
        public enum ThemeKindEnum
        {
            kDark,
            kLight
        }

        private const string ThemeKindKey = "ThemeKind";

        public static ThemeKindEnum ThemeKind
        {
            get
            {
                var settings = UserSettings;
                // A stored 0 or 1 is returned as is; any other int, or a missing or non-int value,
                // yields the kLight default.
                var kind = GetCurrentThemeKind(settings);
                if (kind.HasValue)
                {
                    var value = kind.Value;
                    if (value == ThemeKindEnum.kDark || value == ThemeKindEnum.kLight)
                    {
                        return value;
                    }
                }

                return DefaultThemeKind;
            }

            set
            {
                var settings = UserSettings;
                // As with the environment setter, assigning kLight when nothing is stored leaves
                // the key unwritten.
                var currentValue = GetCurrentThemeKind(settings) ?? DefaultThemeKind;
                if (value == currentValue)
                {
                    return;
                }

                settings.SetValue(ThemeKindKey, (int)value);
            }
        }

        private static ThemeKindEnum DefaultThemeKind
        {
            get { return ThemeKindEnum.kLight; }
        }

        /// <summary>
        /// Returns null for a missing key or a non-int value, and an out-of-range int is left to
        /// the ThemeKind getter to reject.
        /// </summary>
        private static ThemeKindEnum? GetCurrentThemeKind(ARComponentDll.AppSettings settings)
        {
            string key = ThemeKindKey;
            if (settings.HasValue(key))
            {
                var value = settings.GetValue(key);
                if (value is int)
                {
                    return (ThemeKindEnum)(int)value;
                }
            }

            return null;
        }
    }

}
