/*
 * Keeps one user setting that chooses where cached data is stored, and maps it to a storage
 * object. The getter reads the stored int and falls back to phone storage when the int is absent
 * or out of range. The setter writes only a changed value and then raises FolderChanged.
 * GetCacheStorage resolves the setting on each call and uses internal storage when an SD card is
 * chosen but not present.
 */
using System;
using Files;
using Files.Internal;
using Files.SDCard;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WelroFen.Cache
{
    public sealed class CacheFolder
    {
        /// <summary>
        /// kNone starts at 1, so kSDCard is 2 and kPhoneStorage is 3; these ints are what the
        /// setting holds.
        /// </summary>
        public enum Location { kNone = 1, kSDCard, kPhoneStorage };

        public static readonly CacheFolder Instance = new CacheFolder();
        const Location sDefaultLocation = Location.kPhoneStorage;

        private CacheFolder()
        {
        }

        public static readonly string kUseLocalStorageCache = "UseLocalStorageCache";
        public Location CacheLocation
        {
            get
            {
                Location value = (Location)Adobe.Utils.Settings.User.Get<int>(kUseLocalStorageCache, (int)sDefaultLocation);
                switch (value)
                {
                    case Location.kNone:
                    case Location.kSDCard:
                    case Location.kPhoneStorage:
                        break;
                    default:
                        // Any other stored int, such as 0 or 7, is read as phone storage, though
                        // the stored value itself is left unchanged.
                        value = Location.kPhoneStorage;
                        break;
                }
                return value;
            }
        }

        public void SetCacheLocationAsync(Location value)
        {
            // This compares against the corrected getter value, so writing kPhoneStorage over a
            // stored 7 is skipped and no event fires.
            if (value == CacheLocation)
            {
                return;
            }

            ((IDictionary<string, object>)Adobe.Utils.Settings.User)[kUseLocalStorageCache] = (int)value;

            if (FolderChanged != null)
            {
                FolderChanged(this, value);
            }
        }

        internal event EventHandler<Location> FolderChanged;

        internal async Task<ICacheStorage> GetCacheStorage()
        {
            switch (CacheLocation)
            {
                case Location.kNone:
                    return NoneCache.Instance;
                case Location.kSDCard:
                    // Card presence is checked on every call, so the result can change as the card
                    // is inserted or removed.
                    if (await SDCardStorage.Instance.IsPresentAsync())
                    {
                        return SDCardStorage.Instance;
                    }
                    else
                    {
                        return InternalStorage.Instance;
                    }
                case Location.kPhoneStorage:
                    return InternalStorage.Instance;
            }

            return NoneCache.Instance;
        }


        public static async Task<bool> IsSDCardAvailable()
        {
            return await SDCardStorage.Instance.IsPresentAsync();
        }


    }
}
