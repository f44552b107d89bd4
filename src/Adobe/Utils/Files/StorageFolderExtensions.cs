/*
 * Extension methods over WinRT storage folders that look up, create, delete and walk files and
 * folders, and read folder properties. The lookup helpers turn any exception into null.
 * GetFolderFromPathAsync and GetFileFromPathAsync build on them to walk a string array of folder
 * names one level at a time. Of the two delete paths, SafeDeleteAsync empties a folder bottom-up
 * and swallows every failure, while RecursiveDeleteAsync lets exceptions propagate. GetFolderPath
 * yields the same kind of folder-name array relative to a root, so its result can be fed back into
 * the path walkers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Windows.Storage;

namespace Adobe.Utils.Files
{

    static class StorageFolderExtensions
    {
        /// <summary>
        /// Any failure from GetFileAsync, including a missing file, is swallowed and reported as
        /// null, so callers must check for null.
        /// </summary>
        public static async Task<StorageFile> SafeGetFileAsync(this StorageFolder folder, String name)
        {
            try
            {
                return await folder.GetFileAsync(name);
            }
            catch (Exception)
            {
            }
            return null;
        }

        public static async Task<StorageFolder> SafeGetFolderAsync(this StorageFolder folder, String name)
        {
            try
            {
                return await folder.GetFolderAsync(name);
            }
            catch (Exception)
            {
            }
            return null;
        }

        public static async Task SafeDeleteAsync(this IStorageItem storageItem)
        {
            // For a folder, its files are removed first and then its subfolders recursively,
            // before the folder itself. A failure while listing files does not stop the subfolder
            // pass.
            if (storageItem is StorageFolder)
            {
                StorageFolder storageFolder = storageItem as StorageFolder;
                try
                {
                    var children = await storageFolder.GetFilesAsync();
                    foreach (var child in children)
                    {
                        await SafeDeleteItem(child);
                    }
                }
                catch { }
                try
                {
                    var folders = await storageFolder.GetFoldersAsync();
                    foreach (var folder in folders)
                    {
                        await SafeDeleteAsync(folder);
                    }
                }
                catch { }
            }

            // Runs for files and folders alike. If some child could not be removed, this delete
            // may fail, and that failure is ignored as well.
            await SafeDeleteItem(storageItem);
        }

        static async Task SafeDeleteItem(IStorageItem item)
        {
            try
            {
                await item.DeleteAsync(StorageDeleteOption.PermanentDelete);
            }
            catch (Exception)
            {
                // Do not care about exceptions
            }
        }

        /// <summary>
        /// Unlike SafeDeleteAsync, any exception from listing or deleting stops the walk and
        /// propagates, which can leave a partly deleted tree.
        /// </summary>
        public static async Task RecursiveDeleteAsync(this StorageFolder folder)
        {
            // There are race conditions here that we ignore.
            // Nothing else should be accessing the folder we're trying to nuke.

            var subfiles = await folder.GetFilesAsync();
            foreach (var file in subfiles)
                await file.DeleteAsync(StorageDeleteOption.PermanentDelete);

            var subFolders = await folder.GetFoldersAsync();
            foreach (var subfolder in subFolders)
                await subfolder.RecursiveDeleteAsync();

            await folder.DeleteAsync(StorageDeleteOption.PermanentDelete);
        }

        public static async Task<StorageFolder> GetFolderFromPathAsync(this StorageFolder folder, String[] folderPath, bool bCreate)
        {
            if (null != folderPath)
            {
                foreach (var path in folderPath)
                {
                    if (bCreate)
                        folder = await folder.CreateFolderAsync(path, CreationCollisionOption.OpenIfExists);
                    else
                        folder = await folder.SafeGetFolderAsync(path);
                    // When not creating, a missing segment yields null and ends the walk, so the
                    // method returns null rather than a partial folder. For example, {"a","b"}
                    // with no "a" returns null. A null or empty array returns the starting folder
                    // unchanged.
                    if (null == folder) break;
                }
            }
            return folder;
        }
        public static async Task<StorageFile> GetFileFromPathAsync(this StorageFolder rootFolder, String[] folderPath, String fileName, bool bCreate)
        {
            StorageFolder folder = await StorageFolderExtensions.GetFolderFromPathAsync(rootFolder, folderPath, bCreate);
            if (null != folder)
            {
                // With bCreate true, exceptions from CreateFileAsync or CreateFolderAsync
                // propagate; only the lookup branch returns null.
                if (bCreate)
                    return await folder.CreateFileAsync(fileName, CreationCollisionOption.OpenIfExists);
                else
                    return await folder.SafeGetFileAsync(fileName);
            }
            return null;
        }

        public static async Task<T> GetPropertyAs<T>(this StorageFolder folder, String propName)
        {
            try
            {
                // A missing property and a value not castable to T both end in default(T).
                // GetProperty returns null on failure, and unboxing null to a value type throws,
                // which the catch absorbs.
                return (T)(await folder.GetProperty(propName));
            }
            catch
            {
            }
            return default(T);
        }

        public static async Task<Object> GetProperty(this StorageFolder folder, String propName)
        {
            try
            {
                IDictionary<String, Object> props = await folder.Properties.RetrievePropertiesAsync(new String[] { propName });
                // The indexer throws if the key is absent, and the catch turns that into null.
                return props[propName];
            }
            catch
            {
            }
            return null;
        }

        public static String[] GetFolderPath(this StorageFolder folder, IStorageItem item)
        {
            String path = folder.Path;
            if (String.IsNullOrWhiteSpace(path))
                return null;
            String itemPath = item.Path;
            if (String.IsNullOrWhiteSpace(itemPath))
                return null;
            // The item must lie under the folder, tested only as a string prefix of the folder's
            // path.
            if (!itemPath.StartsWith(path))
                return null;
            String itemFolderPath = System.IO.Path.GetDirectoryName(itemPath);
            if (String.IsNullOrWhiteSpace(itemFolderPath))
                return null;
            // Worked example: folder C:\Root and item C:\Root\a\b\f.txt give directory
            // C:\Root\a\b. The substring is \a\b, which splits to {"a","b"}. An item directly in
            // the root gives an empty array.
            itemFolderPath = itemFolderPath.Substring(path.Length);
            Char[] splitter = { '\\' };
            String[] fragments = itemFolderPath.Split(splitter, StringSplitOptions.RemoveEmptyEntries);
            return fragments;
        }

        public static async Task EnumerateRecursiveAsync(this StorageFolder folder, Action<IStorageItem> callback, CancellationToken cancellationToken)
        {
            var children = await folder.GetItemsAsync();
            // Cancellation is checked once per folder, after its listing, not between children.
            cancellationToken.ThrowIfCancellationRequested();
            foreach (var child in children)
            {
                if (child is StorageFolder)
                    await EnumerateRecursiveAsync(child as StorageFolder, callback, cancellationToken);
                else if (child is StorageFile)
                    callback(child);
            }
            // The callback fires post-order: a folder's files and descendants are reported before
            // the folder itself, and the starting folder comes last.
            callback(folder);
        }
    }
}
