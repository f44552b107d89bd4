// Plain stand-in for the native PDF engine component ARComponentDll (a renderer, not rebuilt).
// The engine's own settings: view mode, author name and the markup colours. They are kept in
// the settings store the app hands over through App.GetAppSettings; before there is one (no App,
// or no callback set) they are kept in memory for the life of the process.
using System.Collections.Generic;
using Windows.UI;

namespace ARComponentDll
{
    public static class LocalSettings
    {
        private const string ViewModeKey = "ARComponentDll.ViewMode";
        private const string AuthorNameKey = "ARComponentDll.AuthorName";
        private const string HighlightColorKey = "ARComponentDll.HighlightColor";
        private const string StrikeOutColorKey = "ARComponentDll.StrikeOutColor";
        private const string UnderlineColorKey = "ARComponentDll.UnderlineColor";
        private const string HighlightOpacityKey = "ARComponentDll.HighlightOpacity";
        private const string StrikeOutOpacityKey = "ARComponentDll.StrikeOutOpacity";
        private const string UnderlineOpacityKey = "ARComponentDll.UnderlineOpacity";

        private static readonly object sLock = new object();
        private static readonly Dictionary<string, object> sMemory = new Dictionary<string, object>();

        /// <summary>The view mode documents open in; continuous until one is set.</summary>
        public static PDFViewMode ViewMode
        {
            get
            {
                object value = Read(ViewModeKey);
                return value is int ? (PDFViewMode)(int)value : PDFViewMode.kContinuous;
            }
            set { Write(ViewModeKey, (int)value); }
        }

        /// <summary>The name new comments are signed with; empty until one is set.</summary>
        public static string AuthorName
        {
            get { return Read(AuthorNameKey) as string ?? string.Empty; }
            set { Write(AuthorNameKey, value ?? string.Empty); }
        }

        /// <summary>True once a non-empty author name has been set.</summary>
        public static bool AuthorNameIsSet
        {
            get { return !string.IsNullOrEmpty(Read(AuthorNameKey) as string); }
        }

        public static Color HighlightColor
        {
            set { WriteColor(HighlightColorKey, value); }
        }

        public static Color StrikeOutColor
        {
            set { WriteColor(StrikeOutColorKey, value); }
        }

        public static Color UnderlineColor
        {
            set { WriteColor(UnderlineColorKey, value); }
        }

        /// <summary>Opacity from 0 to 1.</summary>
        public static float HighlightOpacity
        {
            set { Write(HighlightOpacityKey, value); }
        }

        public static float StrikeOutOpacity
        {
            set { Write(StrikeOutOpacityKey, value); }
        }

        public static float UnderlineOpacity
        {
            set { Write(UnderlineOpacityKey, value); }
        }

        /// <summary>A colour is stored as one uint, 0xAARRGGBB.</summary>
        private static void WriteColor(string key, Color color)
        {
            uint argb = ((uint)color.A << 24) | ((uint)color.R << 16) | ((uint)color.G << 8) | color.B;
            Write(key, argb);
        }

        private static AppSettings Store
        {
            get
            {
                App app = App.Instance;
                return app != null && app.GetAppSettings != null ? app.GetAppSettings() : null;
            }
        }

        private static object Read(string key)
        {
            AppSettings store = Store;
            if (store != null)
            {
                return store.HasValue(key) ? store.GetValue(key) : null;
            }

            lock (sLock)
            {
                object value;
                return sMemory.TryGetValue(key, out value) ? value : null;
            }
        }

        private static void Write(string key, object value)
        {
            AppSettings store = Store;
            if (store != null)
            {
                store.SetValue(key, value);
                return;
            }

            lock (sLock)
            {
                sMemory[key] = value;
            }
        }
    }
}
