/*
 * Builds the item list for one folder view by merging the folder's real files with records of
 * background operations whose results land in that folder. MakeFilesList keeps one qualifying
 * record per result name, drops real files those records shadow, and sorts the mix by name. The
 * list holds only IFile and BackgroundFileOpRecord items, the two kinds the name comparer accepts.
 */
using Adobe.Files.Background;
using WelroFen.Files;
using Files;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HomeScreen.ViewModel
{
    internal class MergedFolderModel
    {
        private readonly WelroFenFolder mFolder;
        private readonly BackgroundFileOpList mBackgroundFileOpList;

        public MergedFolderModel(WelroFenFolder folder, BackgroundFileOpList backgroundFileOpList)
        {
            mFolder = folder;
            mBackgroundFileOpList = backgroundFileOpList;
        }

        public WelroFenFolder WelroFenFolder { get { return mFolder; } }

        public IFolder Folder { get { return mFolder; } }

        public BackgroundFileOpList BackgroundFileOpList { get { return mBackgroundFileOpList; } }

        public IReadOnlyList<object> MakeFilesList()
        {
            // These represent background ops whose results belong in this folder.
            // We take the most recent conversion op for each result file.
            IFolder folder = this.WelroFenFolder;
            // Records aimed at other folders are filtered out, and reversing before grouping means
            // First() picks, for each result name, the record that comes last in the operation
            // list's order.
            List<BackgroundFileOpRecord> localConversions =
                new List<BackgroundFileOpRecord>(from record in FindPlaceHolders(mBackgroundFileOpList).Reverse()
                                                 where folder.SameItem(record.DestFolder)
                                                 group record by record.ResultName into e
                                                 select e.First());

            // Get the names of the results of these background ops.
            HashSet<string> fileNames = new HashSet<string>();
            foreach (BackgroundFileOpRecord record in localConversions)
                fileNames.Add(record.ResultName);

            // Collect the files and placeholders within the folder, eliminating duplicates.
            // Sort by name.
            List<object> filesList = new List<object>(from file in this.Folder.Files
                                                      where !fileNames.Contains(file.FileName)
                                                      select file);
            // Each name now appears once: a record replaces any real file of the same name, so a
            // pending or finished operation is shown instead of the file it produces.
            filesList.AddRange(localConversions);
            filesList.Sort(CompareItems);

            return filesList;
        }

        private static IEnumerable<BackgroundFileOpRecord> FindPlaceHolders(BackgroundFileOpList conversions)
        {
            return conversions.Find(record => IsPlaceholder(record));
        }

        /// <summary>
        /// Records in the waiting, executing, complete, hard-error or soft-error states count as
        /// placeholders; any other state keeps the record out of the folder list.
        /// </summary>
        private static bool IsPlaceholder(BackgroundFileOpRecord record)
        {
            switch (record.State)
            {
                case BackgroundFileOpState.kWaiting:
                case BackgroundFileOpState.kExecuting:
                case BackgroundFileOpState.kComplete:
                case BackgroundFileOpState.kHardError:
                case BackgroundFileOpState.kSoftError:
                    return true;

                default:
                    return false;
            }
        }

        private static int CompareItems(object item1, object item2)
        {
            string name1 = GetItemName(item1);
            string name2 = GetItemName(item2);
            return name1.CompareTo(name2);
        }

        /// <summary>
        /// Throws InvalidOperationException for anything other than an IFile or a
        /// BackgroundFileOpRecord, so the sort fails if another item type enters the list.
        /// </summary>
        private static string GetItemName(object item)
        {
            if (item is IFile)
                return (item as IFile).FileName;

            if (item is BackgroundFileOpRecord)
                return (item as BackgroundFileOpRecord).ResultName;

            throw new InvalidOperationException();
        }
    }
}
