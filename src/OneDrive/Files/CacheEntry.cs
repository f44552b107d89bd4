/*
 * Holds one cached item's asset ID, folder path, file name and local StorageFile in readonly
 * fields; the constructor keeps the given array reference without copying it.
 */
using System;
using Windows.Storage;

namespace OneDrive.Files
{
    internal sealed class CacheEntry
    {
        public readonly String AssetID;
        public readonly String[] FolderPath;
        public readonly String FileName;
        public readonly StorageFile StorageFile;
        public CacheEntry(string assetID, string[] folderPath, string fileName, StorageFile storageFile)
        {
            AssetID = assetID;
            FolderPath = folderPath;
            FileName = fileName;
            StorageFile = storageFile;
        }
    }
}
