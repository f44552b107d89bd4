/*
 * Reads and writes cache size limits, in bytes, for SD card and internal storage, kept in the
 * Storage settings section.
 */
using Adobe.Utils;

namespace Files.Storage {
  internal static class StorageSettings {
    private const string SDCardCacheBytesKey = "SDCardCacheBytes";
    private const uint kSDCardCacheMBDefault = 100;

    private const string InternalStorageCacheBytesKey = "InternalStorageCacheBytes";
    private const uint kInternalStorageCacheMBDefault = 100;

    private static ISettingsContainer sSettingsContainer;

    public static ulong SDCardCacheBytes {
      get {
        // When unset, the default is 100 * 1024 * 1024 = 104,857,600 bytes; the product is
        // computed in uint, so MB defaults must stay below 4096.
        return SettingsContainer.Get<ulong>(SDCardCacheBytesKey, (kSDCardCacheMBDefault * 1024 * 1024));
      }
      set {
        ((ARComponentDll.AppSettings)SettingsContainer).SetValue(SDCardCacheBytesKey, value);
      }
    }

    public static ulong InternalStorageCacheBytes {
      get {
        return SettingsContainer.Get<ulong>(InternalStorageCacheBytesKey, (kInternalStorageCacheMBDefault * 1024 * 1024));
      }
      set {
        ((ARComponentDll.AppSettings)SettingsContainer).SetValue(InternalStorageCacheBytesKey, value);
      }
    }

    /// <summary>
    /// The section is fetched on first use and cached for later reads and writes.
    /// </summary>
    private static ISettingsContainer SettingsContainer {
      get {
        if (sSettingsContainer == null) {
          sSettingsContainer = Adobe.Utils.Settings.Section("Storage");
        }
        return sSettingsContainer;
      }
    }
  }
}
