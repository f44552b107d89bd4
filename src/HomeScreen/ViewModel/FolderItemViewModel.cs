/*
 * Base view model for an entry in a folder listing, holding its name, parent folder and selection
 * flag. Its tap and hold commands forward to overridable hooks. Deletion runs the overridable
 * OnDeleteAsync and raises Deleted only when that reports success, which lets an owning folder
 * drop the item.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Foundation;
using Adobe.Files.Background;
using JalvoZa.Common;
using WelroFen.Files;
using System.Windows.Input;
using MVVM;

namespace HomeScreen.ViewModel
{
    public abstract class FolderItemViewModel : BindableBase, IFolderItemViewModel
    {
        private string mFileName;
        private readonly IFolderViewModel mParent;
        private bool mSelected;

        protected FolderItemViewModel(
            string fileName,
            IFolderViewModel parent)
        {
            mFileName = fileName;
            mParent = parent;

            TappedCommand = new ActionCommand<FolderItemViewModel>(x => OnTapped());
            // The hold command's parameter carries an object and a Rect, and only the Rect reaches
            // OnHolding.
            HoldingCommand = new ActionCommand<Tuple<object, Rect>>(x => OnHolding(x.Item2));
        }

        public string FileName
        {
            get { return mFileName; }
            protected set
            {
                SetProperty(ref mFileName, value);
            }
        }

        public virtual IEnumerable<ContextMenuItem> GetContextMenuCommands()
        {
            // Null means no commands, so a popup that combines this item with others shows no
            // shared commands.
            return null;
        }

        public IFolderViewModel Parent
        {
            get { return mParent; }
        }

        public bool Selected
        {
            get { return mSelected; }
            set
            {
                // Skips the change notification when the value is unchanged.
                if (value == mSelected)
                    return;

                mSelected = value;
                OnPropertyChanged("Selected");
            }
        }

        public async Task DoDeleteAsync()
        {
            // Deleted is not raised when OnDeleteAsync returns false or when no handler is
            // attached.
            if (await OnDeleteAsync() && Deleted != null)
                Deleted(this);
        }

        public event DeletedHandler Deleted;

        protected virtual Task<bool> OnDeleteAsync()
        {
            return Task.FromResult(true);
        }

        public abstract Type ItemContentType { get; }

        public ICommand TappedCommand { get; private set; }
        protected virtual void OnTapped()
        {
        }

        public ICommand HoldingCommand { get; private set; }
        protected virtual void OnHolding(Rect rect)
        {
        }
    }
}
