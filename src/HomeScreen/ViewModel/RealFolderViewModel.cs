/*
 * Keeps a folder's item list in step with the folder of the file source it wraps. Activate and
 * RefreshAsync both end in DoSyncWithModel, which merges the model's folders and files and
 * reconciles mItems against that list, reusing view models that CompareListItems matches and
 * building new ones through CreateListItem. Each item built that way is hooked to OnItemDelete, so
 * deleting it takes it out of mItems. DoSyncWithModel is virtual, so subclasses can change how the
 * list is built.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using Adobe.Utils;
using Files;

namespace HomeScreen.ViewModel
{
    /// <summary>
    /// View model of a folder of a file source: its subfolders first, then its files, each
    /// wrapped once and kept across refreshes while the underlying item stays the same.
    /// </summary>
    public class RealFolderViewModel : FolderViewModel
    {
        private readonly IFolder mFolder;
        /// <summary>
        /// The same collection instance serves as Items for the whole life of the view model; it is
        /// only changed in place, so anything bound to or watching Items keeps working across
        /// refreshes.
        /// </summary>
        protected readonly ObservableCollection<IFolderItemViewModel> mItems = new ObservableCollection<IFolderItemViewModel>();

        public RealFolderViewModel(IFolder folder, IFolderViewModel parent)
            : base(folder.FileName, parent)
        {
            mFolder = folder;
        }

        public IFolder Folder
        {
            get { return mFolder; }
        }

        public override ObservableCollection<IFolderItemViewModel> Items
        {
            get { return mItems; }
        }

        /// <summary>
        /// The item view for a folder shows only the icon and name, with no date or size line.
        /// </summary>
        public override Type ItemContentType
        {
            get { return typeof(View.RealFolderView); }
        }

        public override void Activate()
        {
            base.Activate();
            // Shows the last loaded contents at once; RefreshAsync brings them up to date.
            DoSyncWithModel();
        }

        public override async Task RefreshAsync(CancellationToken token)
        {
            await mFolder.RefreshAsync(token);
            // Checked after the model refresh so a cancelled refresh leaves mItems as it was.
            token.ThrowIfCancellationRequested();
            DoSyncWithModel();
        }

        protected virtual void DoSyncWithModel()
        {
            // The merged list holds folders and files as plain objects; the comparer and the
            // factory below tell them apart by type.
            IReadOnlyList<object> totalList = new MergedList<object>(mFolder.Folders, mFolder.Files);
            mItems.SynchronizeWith(totalList, CompareListItems, CreateListItem);
        }

        protected override async Task<bool> OnDeleteAsync()
        {
            await mFolder.DeleteAsync();
            return true;
        }

        /// <summary>
        /// A view model matches only an item of its own kind: for example, a RealFolderViewModel
        /// compared with an IFile returns false, and a view model of any other type never matches.
        /// </summary>
        private static bool CompareListItems(IFolderItemViewModel viewModel, object item)
        {
            var folderVM = viewModel as RealFolderViewModel;
            if (folderVM != null)
                return item is IFolder && folderVM.Folder.SameItem((IFolder)item);

            var fileVM = viewModel as RealFileViewModel;
            if (fileVM != null)
                return item is IFile && fileVM.File.SameItem((IFile)item);

            return false;
        }

        private IFolderItemViewModel CreateListItem(object item)
        {
            FolderItemViewModel result;

            // Anything that is neither an IFolder nor an IFile throws InvalidOperationException.
            if (item is IFolder)
                result = new RealFolderViewModel((IFolder)item, this);
            else if (item is IFile)
                result = new RealFileViewModel((IFile)item, this);
            else
                throw new InvalidOperationException();

            // Each item removes itself from the list when it is deleted.
            result.Deleted += OnItemDelete;
            return result;
        }

        private void OnItemDelete(IFolderItemViewModel item)
        {
            // Unhooking here drops the handler, so the deleted view model no longer holds a
            // delegate to this folder.
            var vm = item as FolderItemViewModel;
            if (vm != null)
                vm.Deleted -= OnItemDelete;

            mItems.Remove(item);
        }
    }
}
