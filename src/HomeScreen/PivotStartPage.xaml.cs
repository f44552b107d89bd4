/*
 * Runs a phone home page built on a pivot. On load, it subscribes to orientation changes, sizes a
 * banner behind the status bar, and shows or hides the status bar depending on orientation. Each
 * pivot selection rebuilds the bottom command bar: only the settings button stays among the
 * primary commands, and a settings entry goes into the secondary commands. The selected item's
 * view then starts asynchronously and may add its own commands. Selection work runs through one
 * shared cancellable pattern, whose pending tasks the unload handler cancels.
 */
using System;
using System.Threading.Tasks;
using System.Threading;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.Graphics.Display;
using Windows.UI.ViewManagement;
using Windows.UI;
using Windows.UI.Popups;
using JalvoZa;
using Adobe.Utils.Async;
using JalvoZa.Util;
using HomeScreen.Recent;
using JalvoZa.Controls;
using JalvoZa.SettingsUI;

namespace HomeScreen
{
    public sealed partial class PivotStartPage : PlatformPage
    {
        private readonly DisplayInformation mDisplayInformation;
        private readonly StatusBar mStatusBar;
        private double mBannerHeight;
        private bool mLoaded;
        private readonly CancellableAsyncPattern mCancellableAsyncPattern;

        public PivotStartPage()
        {
            InitializeComponent();
            mDisplayInformation = DisplayInformation.GetForCurrentView();
            mStatusBar = StatusBar.GetForCurrentView();
            // The occluded height is read once, at construction, and reused by every later banner
            // sizing.
            mBannerHeight = mStatusBar.OccludedRect.Height;
            mCancellableAsyncPattern = new CancellableAsyncPattern();
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }

        private void OnOrientationChanged(DisplayInformation sender, object args)
        {
            DoAdjustStatusBar(mStatusBar);
        }

        async private void OnLoaded(object sender, RoutedEventArgs e)
        {
            mLoaded = true;
            // This subscription is removed in OnUnloaded, so repeated load and unload cycles do
            // not stack handlers.
            mDisplayInformation.OrientationChanged += OnOrientationChanged;
            DoAdjustBanner();
            DoAdjustStatusBar(mStatusBar);
            await mCancellableAsyncPattern.ExecuteTask(async (cancellationToken) =>
            {
                await SetSelection(mPivot.SelectedItem, cancellationToken);
            });
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            mDisplayInformation.OrientationChanged -= OnOrientationChanged;
            mCancellableAsyncPattern.CancelPendingTasks();
        }

        async private void OnPivotSectionChanged(Object sender, SelectionChangedEventArgs e)
        {
            // Selection changes raised before loading are skipped, because OnLoaded applies
            // whatever item is selected at that point.
            if (!mLoaded)
            {
                return;
            }
            await mCancellableAsyncPattern.ExecuteTask(async (cancellationToken) =>
            {
                // AddedItems can be empty, and the resulting null passes to SetSelection, which
                // then leaves only the reset command bar.
                object selected = e.AddedItems.Count > 0 ? e.AddedItems[0] : null;
                await SetSelection(selected, cancellationToken);
            });
        }

        async private Task SetSelection(object selectedItem, CancellationToken cancellationToken)
        {
            CommandBar commandBar = BottomAppBar as CommandBar;
            if (commandBar != null)
            {
                var commands = commandBar.PrimaryCommands;
                // The loop walks backwards so that RemoveAt does not shift the indices of commands
                // not yet visited.
                for (int i = commands.Count - 1; i >= 0; i--)
                {
                    if (commands[i] != mSettingsButton)
                    {
                        commands.RemoveAt(i);
                    }
                }

                commandBar.SecondaryCommands.Clear();
                // The secondary list was just cleared, so each selection leaves exactly one
                // settings entry, wired to a fresh click handler.
                var settingsButton = AppBarButtonFactory.NewSettingsSecondaryButton();
                settingsButton.Click += OnSettingsButtonClick;
                commandBar.SecondaryCommands.Add(settingsButton);
                // Minimal is the default, and it switches to Compact only if the primary list is
                // non-empty after the view has started.
                commandBar.ClosedDisplayMode = AppBarClosedDisplayMode.Minimal;

                PivotItem item = selectedItem as PivotItem;
                if (item != null)
                {
                    IPlaceView view = item.Content as IPlaceView;
                    if (view != null)
                    {
                        // Non-PivotItem selections, and content that is not an IPlaceView, skip
                        // this step and keep the Minimal bar.
                        await view.ViewStarting(this, cancellationToken);
                        if (commandBar.PrimaryCommands.Count > 0)
                        {
                            commandBar.ClosedDisplayMode = AppBarClosedDisplayMode.Compact;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The empty body means the base page's back handling is not called from this override.
        /// </summary>
        protected override void OnBackButtonPressed(object sender, Windows.Phone.UI.Input.BackPressedEventArgs e)
        {
        }

        protected override void AdjustStatusBar(StatusBar statusBar)
        {
            DoAdjustStatusBar(statusBar);
        }

        private void OnSettingsButtonClick(object sender, RoutedEventArgs e)
        {
            Frame frame = Window.Current.Content as Frame;
            if (frame != null)
            {
                frame.Navigate(typeof(SettingsPage));
            }
        }

        private void DoAdjustStatusBar(StatusBar statusBar)
        {
            DisplayOrientations orientation = DisplayInformation.GetForCurrentView().CurrentOrientation;
            // In portrait the status bar shows over the banner with a transparent background; any
            // other orientation hides it.
            switch (orientation)
            {
                case DisplayOrientations.Portrait:
                case DisplayOrientations.PortraitFlipped:
                    StatusBarExtensions.ShowHide(statusBar, true);
                    statusBar.BackgroundOpacity = 0;
                    statusBar.BackgroundColor = null;
                    SolidColorBrush backgroundBrush = Banner.Background as SolidColorBrush;
                    if (backgroundBrush != null)
                    {
                        Color backgroundColor = backgroundBrush.Color;
                        Color foreground = Color.FromArgb(255, 255, 255, 255);
                        // A white foreground and this 0.7 ratio are combined with the banner's
                        // solid color; banners without a SolidColorBrush keep the current
                        // foreground.
                        float ratio = 0.7f;
                        StatusBarExtensions.SetForegroundWithTransparency(statusBar, ratio, foreground, backgroundColor);
                    }
                    break;
                default:
                    StatusBarExtensions.ShowHide(statusBar, false);
                    break;
            }
        }

        private void DoAdjustBanner()
        {
            // Negative margins push the banner 150 up and 150 left, and the sizes grow by the same
            // amounts, so the on-screen part still matches the window width and status bar height.
            // For a 400-wide window with a 32-high occluded rect, the banner is 550 by 182 and its
            // visible part is 400 by 32.
            double offsetLeft = 150;
            double offsetTop = 150;
            Banner.Margin = new Thickness(-offsetLeft, -offsetTop, 0, 0);
            Banner.Width = Window.Current.Bounds.Width + offsetLeft;
            Banner.Height = mBannerHeight + offsetTop;
        }
    }
}
