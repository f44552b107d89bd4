/*
 * Keeps a command bar's select and delete buttons in step with a file-source view model's item
 * count, selection count and selection mode. The constructor creates both buttons and stores the
 * bar's current visibility. Loaded attaches watchers that re-run the button layout and re-store
 * the visibility, and Unloaded disposes them. The visibility set on the bar from outside is stored
 * apart from the changes this class makes, so the bar can be collapsed when it is empty and later
 * put back to that value. The back button, a folder change and a finished delete all turn
 * selection mode off.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Adobe.Utils;
using JalvoZa;
using JalvoZa.Util;
using HomeScreen.ViewModel;

namespace HomeScreen.Controls
{
	internal class CommandBarPresenter
	{
		public CommandBarPresenter(CommandBar commandBar, FileSourceViewModel viewModel)
		{
			mCommandBar = commandBar;
			mViewModel = viewModel;

			// Stores the visibility the bar has before any watcher exists, so the first layout
			// update has a value to restore.
			RecordCommandBarVisibility();

			mEnableSelectionButton = AppBarButtonFactory.NewSelectButton();
			mEnableSelectionButton.Click += OnEnableSelectionButtonClick;

			mDeleteButton = AppBarButtonFactory.NewDeleteButton();
			mDeleteButton.Click += OnDeleteButtonClick;

			mCommandBar.Loaded += OnCommandBarLoaded;
			mCommandBar.Unloaded += OnCommandBarUnloaded;
		}

		public CommandBar CommandBar
		{
			get { return mCommandBar; }
		}

		/// <summary>
		/// Returns true when the back press was used to leave selection mode, so the caller should
		/// not also navigate.
		/// </summary>
		public bool HandleBackButton()
		{
			if (mViewModel.SelectionEnabled)
			{
				DisableSelectionMode();
				return true;
			}

			return false;
		}

		private void OnCommandBarLoaded(object sender, RoutedEventArgs e)
		{
			// Loaded can fire again after an earlier Loaded, so existing watchers are disposed
			// first and only one set stays alive.
			Unwatch();

			mVisibilityWatcher = new PropertyWatcher(mCommandBar, "Visibility", delegate
				{
					RecordCommandBarVisibility();
				});

			mViewWatcher = new MultiPropertyWatcher(mViewModel, delegate
				{
					UpdateButtonVisibility();
				}, "SelectionCount", "Items.Count", "SelectionEnabled");

			mViewModel.FolderChanged += OnFolderChange;
		}

		private void OnCommandBarUnloaded(object sender, RoutedEventArgs e)
		{
			Unwatch();

			mViewModel.FolderChanged -= OnFolderChange;
		}

		private void Unwatch()
		{
			if (mViewWatcher != null)
			{
				mViewWatcher.Dispose();
				mViewWatcher = null;
			}

			if (mVisibilityWatcher != null)
			{
				mVisibilityWatcher.Dispose();
				mVisibilityWatcher = null;
			}
		}

		private async void OnEnableSelectionButtonClick(object sender, RoutedEventArgs e)
		{
			await SafeCall.Invoke(EnableSelectionMode);
		}

		private async void OnDeleteButtonClick(object sender, RoutedEventArgs e)
		{
			await SafeCall.Invoke(OnDeleteButtonClickHandler);
		}

		/// <summary>
		/// With items, selection mode shows Delete and not Select, and Delete is enabled only while
		/// something is selected. Otherwise it shows Select, always enabled. With no items, both
		/// buttons are removed.
		/// </summary>
		private void UpdateButtonVisibility()
		{
			IObservableVector<ICommandBarElement> commands = mCommandBar.PrimaryCommands;

			if (mViewModel.Items.Count > 0)
			{
				if (mViewModel.SelectionEnabled)
				{
					commands.Remove(mEnableSelectionButton);

					if (!commands.Contains(mDeleteButton))
						commands.Add(mDeleteButton);

					UpdateDeleteButtonIsEnabled();
				}
				else
				{
					commands.Remove(mDeleteButton);

					if (!commands.Contains(mEnableSelectionButton))
						commands.Add(mEnableSelectionButton);

					mEnableSelectionButton.IsEnabled = true;
				}

				SetCommandBarVisibility(mClientCommandBarVisibility);
			}
			else
			{
				// remove the select and delete buttons if they are there
				commands.Remove(mEnableSelectionButton);
				commands.Remove(mDeleteButton);

				// Hide the command bar if there are no buttons
				Visibility visibility = commands.Count == 0 && mCommandBar.SecondaryCommands.Count == 0
					? Visibility.Collapsed
					: mClientCommandBarVisibility;

				SetCommandBarVisibility(visibility);
			}
		}

		/// <summary>
		/// The flag stops RecordCommandBarVisibility from treating this class's own change as the
		/// outside value. The finally block clears the flag even if the setter throws.
		/// </summary>
		private void SetCommandBarVisibility(Visibility visibility)
		{
			if (mCommandBar.Visibility == visibility)
				return;

			mIgnoreCommandBarVisibilityChanges = true;
			try
			{
				mCommandBar.Visibility = visibility;
			}
			finally
			{
				mIgnoreCommandBarVisibilityChanges = false;
			}
		}

		private void RecordCommandBarVisibility()
		{
			if (mIgnoreCommandBarVisibilityChanges)
				return;

			mClientCommandBarVisibility = mCommandBar.Visibility;
		}

		/// <summary>
		/// Collects the selected items before the await. The finally block leaves selection mode
		/// whether the delete succeeds or throws.
		/// </summary>
		private async Task OnDeleteButtonClickHandler()
		{
			try
			{
				List<IFolderItemViewModel> list = new List<IFolderItemViewModel>();
				foreach (IFolderItemViewModel item in mViewModel.Items)
					if (item.Selected)
						list.Add(item);

				await FileOperations.FolderItemsDeleteAsync(list.ToArray());
			}
			finally
			{
				DisableSelectionMode();
			}
		}

		private void DisableSelectionMode()
		{
			mViewModel.SelectionEnabled = false;
		}

		private void EnableSelectionMode()
		{
			mViewModel.SelectionEnabled = true;
		}

		private void UpdateDeleteButtonIsEnabled()
		{
			mDeleteButton.IsEnabled=(mViewModel.SelectionCount > 0);
		}

		private void OnFolderChange(IFolderViewModel oldFolder, IFolderViewModel newFolder)
		{
			DisableSelectionMode();
		}

		private readonly CommandBar mCommandBar;
		private readonly FileSourceViewModel mViewModel;
		private readonly AppBarButton mEnableSelectionButton;
		private readonly AppBarButton mDeleteButton;
		private MultiPropertyWatcher mViewWatcher;
		private PropertyWatcher mVisibilityWatcher;
		/// <summary>
		/// Visibility last set on the bar by code other than this class, and restored whenever
		/// there are items.
		/// </summary>
		private Visibility mClientCommandBarVisibility;
		private bool mIgnoreCommandBarVisibilityChanges;
	}
}
