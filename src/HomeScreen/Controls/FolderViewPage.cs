/*
 * Base page for browsing a folder tree from a file source that each subclass supplies. It builds
 * its own layout in code and gives a FileSourceViewModel a loader that pairs that source with the
 * last known folder path. The path is kept in mFolderPath: FolderChanged updates it, LoadState
 * restores it, SaveState stores it, and the loader passes a copy of it. The back button is offered
 * first to the command bar presenter, then moves up a folder when possible, and otherwise falls
 * through to the base page. Back button work runs through a cancellable pattern, and any pending
 * work is cancelled on Unloaded.
 */
using System;
using System.Collections.Generic;
using Windows.ApplicationModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;
using JalvoZa.Controls;
using JalvoZa.Util;
using Adobe.Utils.Async;
using HomeScreen.View;
using HomeScreen.ViewModel;
using System.Threading.Tasks;
using System.Threading;

namespace HomeScreen.Controls
{
    public abstract class FolderViewPage : PlatformPage
    {
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register
            ("Title", typeof(string), typeof(FolderViewPage), new PropertyMetadata(null));

        public static readonly DependencyProperty IconProperty = DependencyProperty.Register
            ("Icon", typeof(ImageSource), typeof(FolderViewPage), new PropertyMetadata(null));

        private FileSourceViewModel mViewModel;
        private FileSourceView mFolderView;
        private Grid mStatusPanel;

        /// <summary>
        /// The open folder as path segments, or null when no folder is known; it is read when the
        /// page loads its contents and when it saves state.
        /// </summary>
        private string[] mFolderPath;
        private const string kPathKey = "path";

        private CommandBarPresenter mCommandBarPresenter;

        protected abstract Task<IFileSource> NewFileSource(CancellationToken cancellationToken);

        private readonly CancellableAsyncPattern mCancellableAsyncPattern = new CancellableAsyncPattern();

        /// <summary>
        /// Order matters: InitializeComponent creates mFolderView before it gets its DataContext,
        /// and PlatformInit needs mViewModel to build the command bar presenter.
        /// </summary>
        protected FolderViewPage()
        {
            InitializeComponent();

            // The view model loads its contents through GetViewContentsAsync, and NavigateOut
            // leaves this page.
            mViewModel = new FileSourceViewModel(GetViewContentsAsync)
            {
                ExceptionHandler = ExceptionHandler,
                NavigateOut = () => { Leave(); }
            };
            mViewModel.FolderChanged += OnFolderChanged;
            mFolderView.DataContext = mViewModel;

            PlatformInit();
        }

        /// <summary>
        /// Lays out three rows: the status panel (Auto, collapsed at first), the title bound to
        /// this page's Title and Icon, and the folder view (Star) taking the remaining height.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = Application.Current.Resources;

            var grid = new Grid();
            Background = (Brush)resources["ARDefaultPageBackgroundBrush"];
            // The first two RowDefinitions describe the heights
            // of the status panel and main title bars.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            Content = grid;

            mStatusPanel = new Grid
            {
                Margin = new Thickness(14,0,14,0),
                Visibility = Visibility.Collapsed,
            };
            Grid.SetRow(mStatusPanel, 0);
            grid.Children.Add(mStatusPanel);

            var title = new PageTitle
            {
                Style = (Style)resources["ARPageTitleStyle"],
            };
            title.SetBinding(PageTitle.TitleProperty, new Binding { Path = new PropertyPath("Title"), Source = this });
            title.SetBinding(PageTitle.IconProperty, new Binding { Path = new PropertyPath("Icon"), Source = this });
            Grid.SetRow(title, 1);
            grid.Children.Add(title);

            mFolderView = new FileSourceView
            {
                Margin = new Thickness(14, 0, 14, 0),
            };
            Grid.SetRow(mFolderView, 2);
            grid.Children.Add(mFolderView);
        }

        protected FileSourceViewModel ViewModel
        {
            get { return mViewModel; }
        }

        /// <summary>
        /// Starts collapsed and empty; subclasses fill it and make it visible.
        /// </summary>
        protected Grid StatusPanel
        {
            get { return mStatusPanel; }
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set
            {
                if (value == Title)
                    return;

                SetValue(TitleProperty, value);
            }
        }

        public ImageSource Icon
        {
            get { return (ImageSource)GetValue(IconProperty); }
            set
            {
                // The static Equals also covers a null on either side.
                if (Equals(value, Icon))
                    return;

                SetValue(IconProperty, value);
            }
        }

        /// <summary>
        /// Goes back before showing the error dialog, and returns the dialog's task so the caller
        /// can await it.
        /// </summary>
        protected Task ExceptionHandler(Exception ex)
        {
            GoBack();
            return JalvoZa.Utils.ShowExceptionMessageDialogAsync(ex, null);
        }

        private void OnFolderChanged(IFolderViewModel oldFolder, IFolderViewModel newFolder)
        {
            // A null folder clears the path, so SaveState then stores nothing.
            mFolderPath = (newFolder == null) ? null : newFolder.GetFolderPath();
        }

        protected override void LoadState(object navigationParameter, Dictionary<string, object> pageState)
        {
            // A missing key, or a value that is not a string array, leaves the path null.
            mFolderPath = (pageState != null && pageState.ContainsKey(kPathKey)) ? pageState[kPathKey] as string[] : null;
        }

        protected override void SaveState(Dictionary<string, object> pageState)
        {
            if (mFolderPath != null)
                pageState[kPathKey] = mFolderPath;
        }

        /// <summary>
        /// Returns null when the subclass yields no source. Otherwise it pairs the source with a
        /// clone of the path, for example {"Docs","Work"}, so the view model never holds the array
        /// SaveState stores.
        /// </summary>
        private async Task<Tuple<IFileSource, string[]>> GetViewContentsAsync(CancellationToken cancellationToken)
        {
            var source = await NewFileSource(cancellationToken);
            if (source == null)
                return null;
            var collection = (mFolderPath != null) ? (string[])mFolderPath.Clone() : null;
            return new Tuple<IFileSource, string[]>(source, collection);
        }

        /// <summary>
        /// Installs a new CommandBar as the bottom app bar and lets the presenter drive it from the
        /// view model.
        /// </summary>
        private void PlatformInit()
        {
            var commandBar = new CommandBar();
            BottomAppBar = commandBar;
            mCommandBarPresenter = new CommandBarPresenter(commandBar, mViewModel);
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            // Cancels back button handling still running through the pattern.
            mCancellableAsyncPattern.CancelPendingTasks();
        }

        #region Backbutton

        /// <summary>
        /// This may seem a bit odd, but there are some odd semantics around the back button and
        /// the command bar here.  If the command bar presenter handles the back button, then
        /// nothing else happens.
        /// 
        /// If the back button is pressed in a non-root folder, then it should act like the
        /// folder up button.
        /// 
        /// Otherwise, the base page handles it.
        /// </summary>
        public CommandBar CommandBar { get { return mCommandBarPresenter.CommandBar; } }

        /// <summary>
        /// Runs through the pattern so that unloading the page can cancel a pending handler.
        /// </summary>
        protected async override void OnBackButtonPressed(object sender, Windows.Phone.UI.Input.BackPressedEventArgs e)
        {
            await mCancellableAsyncPattern.ExecuteTask(cancellationToken => OnBackButton(sender, e));
        }

        // This rather convoluted logic is required due to the lack of interleaving
        // of UI events and the continuations of await handlers, particularly
        // event handlers.
        private Task<bool> OnBackButton(object sender, Windows.Phone.UI.Input.BackPressedEventArgs e)
        {
            // The presenter gets first refusal; if it consumes the press, nothing else runs.
            if (mCommandBarPresenter.HandleBackButton())
            {
                e.Handled = true;
                return Task.FromResult(true);
            }

            // In a non-root folder the press acts like the folder up command.
            if (ViewModel.CanGoUp)
            {
                e.Handled = true;
                ViewModel.UpFolderTapped.Execute(ViewModel);
                return Task.FromResult(true);
            }

            // Only reached when neither case applied; the task result is true on every path.
            base.OnBackButtonPressed(sender, e);

            return Task.FromResult(true);
        }

        protected override void AdjustStatusBar(Windows.UI.ViewManagement.StatusBar statusBar)
        {
            // Clears the bar's own background so it is fully transparent.
            statusBar.BackgroundColor = null;
            statusBar.BackgroundOpacity = 0.0;

            var brush = Background as Windows.UI.Xaml.Media.SolidColorBrush;
            if (brush == null)
                return;

            // The semi-opaque background looks better in this case, while higher
            // background opacities look better elsewhere.
            var foreground = brush.Color;
            // A fixed dark grey at 0.5 opacity is combined with the page's solid background color
            // as the foreground; for any other brush type the bar is left transparent.
            var bg = Windows.UI.Color.FromArgb(0xff, 0x33, 0x33, 0x33);
            var opacity = 0.50F;
            statusBar.SetForegroundWithTransparency(opacity, bg, foreground);
        }
        #endregion
    }
}
