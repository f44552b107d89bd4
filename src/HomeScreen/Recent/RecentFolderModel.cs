/*
 * A root folder view model that mirrors a RecentFilesList into an observable collection of
 * RecentFilesViewModel items. Synchronization runs on each RefreshAsync call and, between Activate
 * and Deactivate, on every ListChanged event from the list. Each pass runs through a WrappedCall
 * whose exception handler ignores whatever it receives.
 */
namespace HomeScreen.Recent
{
    using System;
    using System.Collections.ObjectModel;
    using System.Threading;
    using System.Threading.Tasks;

    using JalvoZa.Recent;
    using Adobe.Utils;
    using Adobe.Utils.Wrappers;

    using HomeScreen.ViewModel;

    internal sealed class RecentFolderModel : FolderViewModel
    {
        public RecentFolderModel(RecentFilesList recentFilesList)
            : base("", null)
        {
            this.mRecentFilesList = recentFilesList;

            this.mWrappedCall = new WrappedCall()
            {
                ExceptionHandler = this.ExceptionHandler,
            };
        }

        public override void Activate()
        {
            base.Activate();

            // The handler is subscribed after base activation and removed before base
            // deactivation, in mirror order, so list changes are handled only while the folder is
            // active.
            this.mRecentFilesList.ListChanged += this.OnListChanged;
        }

        public override void Deactivate()
        {
            this.mRecentFilesList.ListChanged -= this.OnListChanged;

            base.Deactivate();
        }

        Task ExceptionHandler(Exception ex)
        {
            // Ignore all exceptions.
            return Task.FromResult<bool>(true);
        }

        /// <summary>
        /// The root is never shown as an item of another folder.
        /// </summary>
        public override Type ItemContentType
        {
            get
            {
                return typeof(View.RealFolderView);
            }
        }

        public override ObservableCollection<IFolderItemViewModel> Items
        {
            get
            {
                return this.mFileModels;
            }
        }

        public override Task RefreshAsync(CancellationToken cancellationToken)
        {
            // Synchronization completes before the method returns, so the returned task is already
            // finished.
            this.Synchronize();

            return Task.FromResult<bool>(true);
        }

        void OnListChanged(RecentFilesList RecentFilesList)
        {
            this.Synchronize();
        }

        void Synchronize()
        {
            this.mWrappedCall.Execute(() => this._Synchronize());
        }

        void _Synchronize()
        {
            var newItems = this.mRecentFilesList.GetFiles();

            // Matches an existing item to a record by Path and FileSourceID. The cast throws for
            // any item that is not a RecentFilesViewModel, but createMethod produces only that
            // type.
            Func<IFolderItemViewModel, IRecentFileData, bool> matchMethod = (item, recentFileData) =>
            {
                var fileItem = item as RecentFilesViewModel;
                if (fileItem == null)
                {
                    throw new InvalidOperationException();
                }

                return fileItem.Path == recentFileData.File.Path &&
                    fileItem.FileSourceID == recentFileData.File.FileSourceID;
            };

            Func<IRecentFileData, IFolderItemViewModel> createMethod = (recentFileData) =>
            {
                return new RecentFilesViewModel(recentFileData, this);
            };

            // Reconciles mFileModels with the fresh list, using the match and create functions
            // above.
            this.mFileModels.SynchronizeWith(newItems, matchMethod, createMethod);
        }

        private readonly RecentFilesList mRecentFilesList;

        private readonly WrappedCall mWrappedCall;

        /// <summary>
        /// A single instance is created here and returned by Items, so anything bound to Items
        /// keeps seeing the same collection across synchronizations.
        /// </summary>
        private readonly ObservableCollection<IFolderItemViewModel> mFileModels = new ObservableCollection<IFolderItemViewModel>();
    }
}
