/*
 * Keeps a folder's item list in step with a merged model: the folder's subfolders plus a files
 * list that MergedFolderModel builds from the folder and a background file-operation list.
 * DoSyncWithModel matches existing items to model entries through CompareListItems and builds
 * missing ones through CreateListItem. CreateListItem also wires each new item's Deleted event
 * back to this folder. While the folder is active, additions to or removals from the background
 * list trigger a fresh sync, and child folders share the same background list.
 */
using System.Linq;
using System.Collections.Generic;
using Adobe.Files.Background;
using Adobe.Utils;
using WelroFen.Files;

namespace HomeScreen.ViewModel
{
    internal sealed class PlaceHolderFolderViewModel : RealFolderViewModel
    {
        private readonly MergedFolderModel mFolder;

        /// <summary>
        /// Constructor for this class
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="parent"></param>
        /// <param name="backgroundFileOpList"></param>
        public PlaceHolderFolderViewModel(WelroFenFolder folder, PlaceHolderFolderViewModel parent, BackgroundFileOpList backgroundFileOpList)
            : base(folder, parent)
        {
            mFolder = new MergedFolderModel(folder, backgroundFileOpList);
        }

        public WelroFenFolder WelroFenFolder
        {
            get { return mFolder.WelroFenFolder; }
        }


        private BackgroundFileOpList BackgroundFileOpList
        {
            get { return mFolder.BackgroundFileOpList; }
        }

        /// <summary>
        /// Subscribes after the base activates. Deactivate removes both handlers before
        /// deactivating the base, so an inactive folder does not re-sync.
        /// </summary>
        public override void Activate()
        {
            base.Activate();
            this.BackgroundFileOpList.Added += OnConversionQueueChanged;
            this.BackgroundFileOpList.Removed += OnConversionQueueChanged;
        }

        public override void Deactivate()
        {
            this.BackgroundFileOpList.Added -= OnConversionQueueChanged;
            this.BackgroundFileOpList.Removed -= OnConversionQueueChanged;
            base.Deactivate();
        }

        /// <summary>
        /// Any addition or removal of a background record re-syncs the whole list.
        /// </summary>
        private void OnConversionQueueChanged(BackgroundFileOpList backgroundFiles, BackgroundFileOpRecord record)
        {
            this.DoSyncWithModel();
        }

        protected override void DoSyncWithModel()
        {
            IReadOnlyList<object> filesList = mFolder.MakeFilesList();
            // Combines the subfolders and the files list into one list, which is then matched
            // against mItems.
            IReadOnlyList<object> totalList = new MergedList<object>( mFolder.Folder.Folders, filesList );
            this.mItems.SynchronizeWith(totalList, CompareListItems, CreateListItem);
        }

        /// <summary>
        /// A folder view model matches only a folder with the same AssetID. A placeholder item
        /// without a background record matches a file with the same AssetID, and one with a record
        /// matches a record with the same Guid. Any other view model type or item type throws.
        /// </summary>
        private static bool CompareListItems(IFolderItemViewModel viewModel, object item)
        {
            if (viewModel is PlaceHolderFolderViewModel)
            {
                var folderVM = (PlaceHolderFolderViewModel)viewModel;

                var folder = item as WelroFenFolder;

                if (folder != null)
                {
                    return folderVM.WelroFenFolder.AssetID == folder.AssetID;
                }

                if (item is WelroFenFile)
                    return false;

                if (item is BackgroundFileOpRecord)
                    return false;
            }
            else if (viewModel is PlaceHolderViewModel)
            {
                var model = (PlaceHolderViewModel)viewModel;

                if (item is WelroFenFolder)
                    return false;

                if (item is WelroFenFile)
                {
                    // Make sure we do not compare against a background op
                    if (model.BackgroundFileOpRecord != null)
                        return false;

                    return ((WelroFenFile)item).AssetID == ((WelroFenFile)model.IFile).AssetID;
                }

                if (item is BackgroundFileOpRecord)
                {
                    if (model.BackgroundFileOpRecord == null)
                        return false;

                    return ((BackgroundFileOpRecord)item).Guid == model.BackgroundFileOpRecord.Guid;
                }
            }

            throw new System.InvalidOperationException();
        }

        /// <summary>
        /// Builds a folder, file or background-op view model according to the item's type, with
        /// this folder as its parent. An unknown type throws.
        /// </summary>
        private IFolderItemViewModel CreateListItem(object item)
        {
            FolderItemViewModel result;

            if (item is WelroFenFolder)
            {
                result = new PlaceHolderFolderViewModel((WelroFenFolder)item, this, BackgroundFileOpList);
            }
            else if (item is WelroFenFile)
            {
                result = new PlaceHolderViewModel((WelroFenFile)item, this);
            }
            else if (item is BackgroundFileOpRecord)
            {
                result = new PlaceHolderViewModel((BackgroundFileOpRecord)item, this, this.BackgroundFileOpList);
            }
            else
            {
                // We should never get here
                throw new System.InvalidOperationException();
            }

            // Lets this folder remove the item from mItems once its deletion succeeds.
            result.Deleted += OnItemDelete;

            return result;
        }

        private void OnItemDelete(IFolderItemViewModel item)
        {
            // _OnItemDelete returns false when this instance is not in mItems. Only then, and only
            // for placeholder items, is the first item with the same FileName removed instead.
            if (!_OnItemDelete(item))
            {
                // It's not uncommon for the deleted object to be different enough that SynchronizeWith()
                // above wants to replace the entire PlaceHolderViewModel.  In such circumstances we can
                // fail to find the delete the viewmodel.  For the common case its
                // rare for file names to be reused with different asset ids, so its a good fallback.
                if (item is PlaceHolderViewModel)
                {
                    var otherItemBySameName = mItems.FirstOrDefault(f => f.FileName == item.FileName);
                    if (otherItemBySameName != null)
                        _OnItemDelete(otherItemBySameName);
                }
            }
        }

        /// <summary>
        /// Detaches the handler before removal and reports whether the item was present in mItems.
        /// </summary>
        private bool _OnItemDelete(IFolderItemViewModel item)
        {
            var vm = item as FolderItemViewModel;
            if (vm != null)
                vm.Deleted -= OnItemDelete;

            return mItems.Remove(item);
        }
    }
}
