using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Windows.Storage;

namespace WelroFen.Cache
{
    /// <summary>
    /// The list of cached files, kept in an XML file at the cache root. Entries are held most
    /// recently used first, so enumerating in reverse gives the least recently used first, the
    /// order in which the cache evicts.
    /// </summary>
    internal sealed class CacheManifest : IEnumerable<CacheEntry>
    {
        private readonly StorageFile mFile;
        private readonly List<CacheEntry> mEntries;
        private readonly SemaphoreSlim mFlushLock = new SemaphoreSlim(1);

        internal CacheManifest(StorageFile file, List<CacheEntry> entries)
        {
            mFile = file;
            mEntries = entries;
        }

        /// <summary>
        /// Reads the manifest from its file; throws when the file cannot be read or parsed.
        /// </summary>
        public static async Task<CacheManifest> FromFile(StorageFile file)
        {
            string text = await FileIO.ReadTextAsync(file);
            var serializer = new DataContractSerializer(typeof(List<CacheEntry>));
            List<CacheEntry> entries;
            using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(text)))
            {
                entries = (List<CacheEntry>)serializer.ReadObject(ms);
            }

            if (entries == null || entries.Any(e => e.cacheID == null || e.fileSystemPath == null))
                throw new InvalidDataException("CacheManifest.FromFile()");

            return new CacheManifest(file, entries);
        }

        /// <summary>
        /// Starts an empty manifest and writes it to the file.
        /// </summary>
        public static async Task<CacheManifest> InitNewFile(StorageFile file)
        {
            var manifest = new CacheManifest(file, new List<CacheEntry>());
            await manifest.Flush();
            return manifest;
        }

        /// <summary>
        /// Writes the current entries to the file; writes never overlap.
        /// </summary>
        public async Task Flush()
        {
            string text;
            var serializer = new DataContractSerializer(typeof(List<CacheEntry>));
            using (var ms = new MemoryStream())
            {
                serializer.WriteObject(ms, mEntries);
                text = Encoding.UTF8.GetString(ms.ToArray());
            }

            await mFlushLock.WaitAsync();
            try
            {
                await FileIO.WriteTextAsync(mFile, text);
            }
            finally
            {
                mFlushLock.Release();
            }
        }

        /// <summary>
        /// Returns the entry, or null; markUsed moves it to the front as the most recently used.
        /// </summary>
        public CacheEntry GetCacheEntry(CacheID cacheID, bool markUsed)
        {
            int index = mEntries.FindIndex(e => e.cacheID == cacheID);
            if (index < 0)
                return null;

            var entry = mEntries[index];
            if (markUsed && index > 0)
            {
                mEntries.RemoveAt(index);
                mEntries.Insert(0, entry);
            }
            return entry;
        }

        public string GetETag(CacheID cacheID)
        {
            var entry = GetCacheEntry(cacheID, false);
            return entry != null ? entry.eTag : null;
        }

        /// <summary>
        /// Records a newly cached file as the most recently used, replacing any entry it had.
        /// </summary>
        public void SetCacheEntry(CacheID cacheID, string fileName, string path, ulong length, string eTag)
        {
            mEntries.RemoveAll(e => e.cacheID == cacheID);
            mEntries.Insert(0, new CacheEntry
            {
                cacheID = cacheID,
                fileSystemPath = path,
                fileLength = length,
                eTag = eTag
            });
        }

        public void RefreshProperties(CacheID cacheID, string eTag, ulong size)
        {
            var entry = GetCacheEntry(cacheID, false);
            if (entry != null)
            {
                entry.eTag = eTag;
                entry.fileLength = size;
            }
        }

        public void RefreshETag(CacheID cacheID, string eTag)
        {
            var entry = GetCacheEntry(cacheID, false);
            if (entry != null)
            {
                entry.eTag = eTag;
            }
        }

        public void Remove(CacheID cacheID)
        {
            mEntries.RemoveAll(e => e.cacheID == cacheID);
        }

        /// <summary>
        /// True for the manifest's own file and for every file it lists.
        /// </summary>
        public bool IsCacheFile(string path)
        {
            if (mEntries.Any(e => string.Equals(e.fileSystemPath, path, StringComparison.OrdinalIgnoreCase)))
                return true;

            return string.Equals(mFile.Path, path, StringComparison.OrdinalIgnoreCase);
        }

        public ulong GetCacheSize()
        {
            ulong size = 0;
            foreach (var entry in mEntries)
                size += entry.fileLength;
            return size;
        }

        public void Clear()
        {
            mEntries.Clear();
        }

        /// <summary>
        /// Enumerates a copy, so the cache may remove entries while walking it.
        /// </summary>
        public IEnumerator<CacheEntry> GetEnumerator()
        {
            return mEntries.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
