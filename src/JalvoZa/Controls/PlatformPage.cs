using Windows.Phone.UI.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;
using Windows.UI.ViewManagement;
using Windows.Graphics.Display;

namespace JalvoZa.Controls
{
    public class PlatformPage : JalvoZa.Common.LayoutAwarePage
    {
        /// <summary>
        /// Holds the rotation preference from before this page changed it; null means it has
        /// nothing to restore.
        /// </summary>
        DisplayOrientations? mSavedAutoRotation;
        JalvoZa.Util.StatusBarState mStatusBarState = new JalvoZa.Util.StatusBarState();
        bool mIsBackButtonEnabled = true;

        /// <summary>
        /// Gets or sets a value indicating whether auto rotation is enabled when the page is accessed and, if so, what rotation mode.
        /// </summary>
        /// <value>
        /// Null if auto rotation doesn't need to be enabled, or one of the DisplayOrientations constants to use as the value for the AutoRotationPreferences
        /// otherwise. When the page is navigated to the this property is checked and, if required, the auto rotation is enabled whilst the page is visible. When
        /// the OnNavigatedTo method is overriden ensure the base method is called.
        /// </value>
        public DisplayOrientations? AutoRotation
        {
            get;
            set;
        }

        public PlatformPage()
        {
            TransitionCollection PageTransitionCollection = new TransitionCollection();
            NavigationThemeTransition Transition = new NavigationThemeTransition();
            CommonNavigationTransitionInfo DefaultDirectionInfo = new CommonNavigationTransitionInfo();
            DefaultDirectionInfo.IsStaggeringEnabled = true;
            Transition.DefaultNavigationTransitionInfo = DefaultDirectionInfo;
            // Staggering is set on the default navigation transition so page content animates in
            // step by step.
            this.Transitions = PageTransitionCollection;
            this.Transitions.Add(Transition);
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // Subscribed on arrival and removed in OnNavigatingFrom, so only the visible page
            // handles the hardware back key.
            HardwareButtons.BackPressed += RealOnBackButtonPressed;

            // The state is saved before AdjustStatusBar changes it, and it is restored when
            // leaving.
            mStatusBarState.Save();
            AdjustStatusBar(StatusBar.GetForCurrentView());

            if (this.AutoRotation != null)
            {
                // The previous preference is saved only when this page overrides it.
                mSavedAutoRotation = DisplayInformation.AutoRotationPreferences;
                DisplayInformation.AutoRotationPreferences = AutoRotation.Value;
            }
        }

        protected override void OnNavigatingFrom(NavigatingCancelEventArgs e)
        {
            base.OnNavigatingFrom(e);

            HardwareButtons.BackPressed -= RealOnBackButtonPressed;

            mStatusBarState.Restore();

            if (mSavedAutoRotation != null)
            {
                DisplayInformation.AutoRotationPreferences = mSavedAutoRotation.Value;
                // Cleared after restoring so a later navigation without AutoRotation leaves the
                // preference unchanged.
                mSavedAutoRotation = null;
            }
        }

        public bool IsBackButtonEnabled
        {
            get { return mIsBackButtonEnabled; }
            set { mIsBackButtonEnabled = value; }
        }

        private void RealOnBackButtonPressed(object sender, BackPressedEventArgs e)
        {
            if (mIsBackButtonEnabled)
            {
                this.OnBackButtonPressed(sender, e);
            }
            else
            {
                // Marking the press as handled when back is disabled keeps the system from leaving
                // the app.
                e.Handled = true;
            }
        }

        protected virtual void OnBackButtonPressed(object sender, BackPressedEventArgs e)
        {
            e.Handled = true;
            this.Leave();
        }

        protected void GoBack()
        {
            this.GoBack(this, new RoutedEventArgs());
        }

        protected void Leave()
        {
            // Goes back only while this page is the frame's current page, so late or repeated
            // calls do nothing.
            if (this.Frame != null && this.Frame.SourcePageType.Equals(this.GetType()))
            {
                this.GoBack();
            }
        }

        protected void GoToPage(System.Type pageType)
        {
            if (this.Frame != null)
            {
                this.Frame.Navigate(pageType);
            }
        }

        /// <summary>
        /// Called on each arrival after the status bar state has been saved; override it to change
        /// the bar for this page.
        /// </summary>
        protected virtual void AdjustStatusBar(StatusBar statusBar)
        {
        }
    }
}
