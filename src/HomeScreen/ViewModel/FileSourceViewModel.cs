using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Windows.Foundation;
using Adobe.Utils.Async;
using JalvoZa.Common;
using MVVM;

namespace HomeScreen.ViewModel
{
    /// <summary>
    /// Raised with the folder that was shown before and the one shown now; either may be null.
    /// </summary>
    public delegate void FolderChangedHandler(IFolderViewModel oldFolder, IFolderViewModel newFolder);

    /// <summary>
    /// View model of a folder view over one file source. The contents factory is called each time
    /// the view loads and gives the source plus the folder path to open (null for the root); a null
    /// result means the source is not available and InactiveMessage is shown instead. Taps open
    /// folders and files, holds show the context menu of the item or of the selection.
    /// </summary>
    public sealed class FileSourceViewModel : BindableBase
    {
        private static readonly ObservableCollection<IFolderItemViewModel> sNoItems = new ObservableCollection<IFolderItemViewModel>();

        private readonly Func<CancellationToken, Task<Tuple<IFileSource, string[]>>> mContents;
        private readonly CancellableAsyncPattern mLoadPattern = new CancellableAsyncPattern();
        private readonly CancellableAsyncPattern mActionPattern = new CancellableAsyncPattern();
        private readonly FileSourceViewModelPopupManager mPopupManager = new FileSourceViewModelPopupManager();

        private IFileSource mSource;
        private IFolderViewModel mFolder;
        private ObservableCollection<IFolderItemViewModel> mWatchedItems;
        private readonly List<INotifyPropertyChanged> mWatchedItemList = new List<INotifyPropertyChanged>();
        private bool mSelectionEnabled;
        private int mSelectionCount;
        private bool mIsInactive;
        private string mInactiveMessage;
        private Func<Exception, Task> mExceptionHandler;

        public FileSourceViewModel(Func<CancellationToken, Task<Tuple<IFileSource, string[]>>> contents)
        {
            if (contents == null)
                throw new ArgumentNullException();

            mContents = contents;
            UpFolderTapped = new ActionCommand<FileSourceViewModel>(x => GoUp());
            ItemTapped = new ActionCommand<IFolderItemViewModel>(OnItemTapped);
            ItemHolding = new ActionCommand<Tuple<object, Rect>>(OnItemHolding);
        }

        public Func<Exception, Task> ExceptionHandler
        {
            get { return mExceptionHandler; }
            set
            {
                mExceptionHandler = value;
                mLoadPattern.ExceptionHandler = value;
                mActionPattern.ExceptionHandler = value;
            }
        }

        public Action NavigateOut { get; set; }

        public event FolderChangedHandler FolderChanged;

        public ObservableCollection<IFolderItemViewModel> Items
        {
            get { return mFolder != null ? mFolder.Items : sNoItems; }
        }

        public bool CanGoUp
        {
            get { return mFolder != null && mFolder.Parent != null; }
        }

        public ICommand UpFolderTapped { get; private set; }

        /// <summary>
        /// Parameter: the tapped item.
        /// </summary>
        public ICommand ItemTapped { get; private set; }

        /// <summary>
        /// Parameter: the held item and its on-screen area, as FrameworkElementBehaviors.Holding
        /// passes them.
        /// </summary>
        public ICommand ItemHolding { get; private set; }

        public bool SelectionEnabled
        {
            get { return mSelectionEnabled; }
            set
            {
                if (value == mSelectionEnabled)
                    return;

                mSelectionEnabled = value;
                // Leaving selection mode drops the selection.
                if (!value && mFolder != null)
                    mFolder.DeselectAll();
                OnPropertyChanged("SelectionEnabled");
            }
        }

        public int SelectionCount
        {
            get { return mSelectionCount; }
        }

        public string InactiveMessage
        {
            get { return mInactiveMessage; }
            set
            {
                mInactiveMessage = value;
                OnPropertyChanged("InactiveMessage");
            }
        }

        /// <summary>
        /// True when the contents factory gave no source; the view then shows InactiveMessage.
        /// </summary>
        public bool IsInactive
        {
            get { return mIsInactive; }
            private set
            {
                if (value == mIsInactive)
                    return;

                mIsInactive = value;
                OnPropertyChanged("IsInactive");
            }
        }

        /// <summary>
        /// Called by the view when it is loaded: gets the source and path from the factory, opens
        /// the root, walks down the path as far as it still exists and shows that folder.
        /// </summary>
        public Task StartAsync()
        {
            return mLoadPattern.ExecuteTask(LoadAsync);
        }

        /// <summary>
        /// Called by the view when it is unloaded.
        /// </summary>
        public void Stop()
        {
            mLoadPattern.CancelPendingTasks();
            mActionPattern.CancelPendingTasks();
            mPopupManager.Cancel();
            SetFolder(null);
            if (mSource != null)
            {
                mSource.Deactivate();
                mSource = null;
            }
        }

        public Task RefreshAsync(CancellationToken cancellationToken)
        {
            return mFolder == null ? Task.FromResult(true) : mFolder.RefreshAsync(cancellationToken);
        }

        private async Task LoadAsync(CancellationToken cancellationToken)
        {
            var contents = await mContents(cancellationToken);
            cancellationToken.ThrowIfCancellationRequested();

            SetFolder(null);
            if (mSource != null)
            {
                mSource.Deactivate();
                mSource = null;
            }

            if (contents == null || contents.Item1 == null)
            {
                IsInactive = true;
                return;
            }

            IsInactive = false;
            mSource = contents.Item1;
            mSource.Activate();

            IFolderViewModel folder = await mSource.NewRootFolderAsync(cancellationToken);
            if (contents.Item2 != null)
            {
                foreach (string name in contents.Item2)
                {
                    await folder.RefreshAsync(cancellationToken);
                    var child = folder.Items.OfType<IFolderViewModel>().FirstOrDefault(f => f.FileName == name);
                    // A folder of the saved path that is gone leaves the view at its parent.
                    if (child == null)
                        break;
                    folder = child;
                }
            }
            cancellationToken.ThrowIfCancellationRequested();

            SetFolder(folder);
            await folder.RefreshAsync(cancellationToken);
        }

        private void GoUp()
        {
            if (CanGoUp)
            {
                OpenFolder(mFolder.Parent);
            }
            else if (NavigateOut != null)
            {
                NavigateOut();
            }
        }

        private async void OpenFolder(IFolderViewModel folder)
        {
            await mLoadPattern.ExecuteTask(async cancellationToken =>
            {
                SetFolder(folder);
                await folder.RefreshAsync(cancellationToken);
            });
        }

        private async void OnItemTapped(IFolderItemViewModel item)
        {
            if (item == null)
                return;

            // In selection mode a tap only toggles the item.
            if (SelectionEnabled)
            {
                item.Selected = !item.Selected;
                return;
            }

            var folder = item as IFolderViewModel;
            if (folder != null)
            {
                OpenFolder(folder);
                return;
            }

            var file = item as IFileViewModel;
            if (file != null)
                await mActionPattern.ExecuteTask(file.HandleTapAsync);
        }

        private async void OnItemHolding(Tuple<object, Rect> args)
        {
            var item = args.Item1 as IFolderItemViewModel;
            if (item == null)
                return;

            // In selection mode the menu acts on the whole selection, held item included.
            IEnumerable<IFolderItemViewModel> items = new[] { item };
            if (SelectionEnabled)
            {
                item.Selected = true;
                items = mFolder.GetSelected();
            }

            await mActionPattern.ExecuteTask(cancellationToken => mPopupManager.DisplayAndHandlePopup(items, args.Item2, cancellationToken));
        }

        private void SetFolder(IFolderViewModel folder)
        {
            var oldFolder = mFolder;
            if (oldFolder == folder)
                return;

            if (oldFolder != null)
            {
                oldFolder.DeselectAll();
                oldFolder.Deactivate();
            }

            mFolder = folder;
            WatchItems(folder == null ? null : folder.Items);

            if (folder != null)
                folder.Activate();

            OnPropertyChanged("Items");
            OnPropertyChanged("CanGoUp");

            if (FolderChanged != null)
                FolderChanged(oldFolder, folder);
        }

        #region selection count

        private void WatchItems(ObservableCollection<IFolderItemViewModel> items)
        {
            if (mWatchedItems != null)
                mWatchedItems.CollectionChanged -= OnItemsChanged;

            mWatchedItems = items;

            if (mWatchedItems != null)
                mWatchedItems.CollectionChanged += OnItemsChanged;

            WatchItemProperties();
        }

        private void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            WatchItemProperties();
        }

        private void WatchItemProperties()
        {
            foreach (var item in mWatchedItemList)
                item.PropertyChanged -= OnItemPropertyChanged;
            mWatchedItemList.Clear();

            if (mWatchedItems != null)
                mWatchedItemList.AddRange(mWatchedItems.OfType<INotifyPropertyChanged>());

            foreach (var item in mWatchedItemList)
                item.PropertyChanged += OnItemPropertyChanged;

            UpdateSelectionCount();
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Selected")
                UpdateSelectionCount();
        }

        private void UpdateSelectionCount()
        {
            int count = mWatchedItems == null ? 0 : mWatchedItems.Count(i => i.Selected);
            if (count == mSelectionCount)
                return;

            mSelectionCount = count;
            OnPropertyChanged("SelectionCount");
        }

        #endregion
    }
}
