/*
 * Shows the recent-files list by hosting a FileSourceView bound to a FileSourceViewModel, whose
 * content factory returns the shared RecentFilesSource. While the view is loaded, a watcher on the
 * view model's Items.Count shows the clear-recent app bar button only when the list has items.
 * ViewStarting puts that button on the page's bottom command bar and starts a refresh of the
 * recent list. A click asks for confirmation before clearing the list.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Adobe.Utils;
using JalvoZa;
using JalvoZa.Controls;
using JalvoZa.Util;
using HomeScreen.View;
using HomeScreen.ViewModel;

namespace HomeScreen.Recent
{
	public sealed partial class RecentFilesPlaceView : Grid, IPlaceView
	{
		public RecentFilesPlaceView()
		{
			mViewModel = new FileSourceViewModel(ContentsFactory)
			{
				ExceptionHandler = ex => ex.ShowExceptionMessageDialogAsync()
			};
			var fileSourceView = new FileSourceView
			{
				DataContext = mViewModel
			};
			Children.Add(fileSourceView);

			// Loaded and Unloaded are hooked here, so the count watcher exists only while the view
			// is in the visual tree.
			PlatformInit();
		}

		private Task<Tuple<IFileSource, string[]>> ContentsFactory(CancellationToken cancellationToken)
		{
			// The string array is passed as null; the view model reads every item from the
			// source's root folder.
			return Task.FromResult(Tuple.Create<IFileSource, string[]>(RecentFilesSource.Instance, null));
		}

		private async Task ConfirmAndClearRecent()
		{
			var yes = await LocalizedStrings.IDS_CLEAR_RECENTS_TITLE_STR.ShowOkCancelAsync(LocalizedStrings.IDS_CLEAR_RECENTS_MESSAGE_STR);
			if (yes)
			{
				App.Instance.RecentFiles.Clear();
			}
		}

		private void PlatformInit()
		{
			Loaded += OnLoaded;
			Unloaded += OnUnloaded;
		}

		private void OnLoaded(object sender, RoutedEventArgs e)
		{
			// A new watcher is made on each load, and OnUnloaded disposes it. The button starts
			// Collapsed and changes only when the count changes, so a list that stays non-empty
			// keeps it hidden.
			mItemsCountWatcher = new PropertyWatcher<int>(mViewModel, "Items.Count", (s1, e1) =>
			{
				UpdateButtonVisibility();
			});
		}

		private void OnUnloaded(object sender, RoutedEventArgs e)
		{
			if (mItemsCountWatcher != null)
			{
				mItemsCountWatcher.Dispose();
				mItemsCountWatcher = null;
			}
		}

		private void UpdateButtonVisibility()
		{
			ClearRecentButton.Visibility = mViewModel.Items.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
		}

		Task IPlaceView.ViewStarting(PlatformPage page, CancellationToken cancellationToken)
		{
			var bottomAppBar = page.BottomAppBar as CommandBar;
			if (bottomAppBar != null)
			{
				// A page without a CommandBar gets no button, but the refresh still runs.
				bottomAppBar.PrimaryCommands.Add(ClearRecentButton);
			}

			return App.Instance.RecentFiles.RefreshAsync(cancellationToken);
		}

		private AppBarButton ClearRecentButton
		{
			get
			{
				if (mClearRecentButton == null)
				{
					// The button is made on first use, and the same instance is returned
					// afterwards.
					mClearRecentButton = AppBarButtonFactory.NewClearRecentButton();
					mClearRecentButton.Click += OnClearRecentClick;
					mClearRecentButton.Visibility = Visibility.Collapsed;
				}

				return mClearRecentButton;
			}
		}

		private async void OnClearRecentClick(object sender, RoutedEventArgs e)
		{
			await SafeCall.Invoke(async () => await ConfirmAndClearRecent());
		}

		private readonly FileSourceViewModel mViewModel;
		private PropertyWatcher<int> mItemsCountWatcher;
		private AppBarButton mClearRecentButton;
	}
}
