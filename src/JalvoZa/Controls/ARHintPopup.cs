/*
 * Shows one short-lived hint at a time. A static factory closes any earlier hint held in the
 * shared static field, then builds a new control. It sets the text, optional icon and position on
 * it, and posts the open to the UI thread. Opening the wrapping Popup raises Loaded, which
 * positions the hint, hooks window resize and pointer presses, and starts the fade-in; the
 * fade-in's end starts the fade-out, whose end closes the Popup. Any close (fade, tap, resize or a
 * newer hint) runs the Closed handler, which detaches the window handlers, releases content and
 * raises the public Closed event.
 */
using Adobe.Utils;
using System;
using Windows.Foundation;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Media.Imaging;

namespace JalvoZa.Controls
{
    /// <summary>
    /// Hint popup that fades in and out, with an optional icon.
    /// </summary>
    public sealed class ARHintPopup : ContentControl
    {
        /// <summary>
        /// Latest hint created by ShowLocalized; the next call closes the hint held here before
        /// replacing it.
        /// </summary>
        private static ARHintPopup sPopup;

        /// <summary>
        /// Chooses UpdatePosition's layout: Center centers both ways, while Bottom centers
        /// horizontally and sits above the window's bottom edge and any visible app bar.
        /// </summary>
        public enum PositionType
        {
            Center,
            Bottom
        }
        
        private PositionType Position;
        /// <summary>
        /// Gap in pixels kept in Bottom mode between the hint and the window's bottom edge, or the
        /// top of a visible app bar.
        /// </summary>
        private const int kBottomPopupInset = 20;
        /// <summary>
        /// Popup that hosts this control as its child; its IsOpen is what actually shows or hides
        /// the hint.
        /// </summary>
        private Popup mHostPopup;
        private Storyboard mFadeInStoryboard;
        private Storyboard mFadeOutStoryboard;

        #region Dependency properties

        public static readonly DependencyProperty IsOpenProperty =
                DependencyProperty.Register("IsOpen",
                typeof(bool),
                typeof(ARHintPopup),
                new PropertyMetadata(false, (obj, args) =>
                {
                    if (args.NewValue != args.OldValue)
                    {
                        ARHintPopup popup = obj as ARHintPopup;
                        if (popup != null)
                        {
                            // Forwards the new value to the host Popup: opening it leads to
                            // Loaded, and closing it leads to HostPopup_Closed.
                            popup.mHostPopup.IsOpen = (bool)args.NewValue;
                        }
                    }
                })
            );

        public bool IsOpen
        {
            get
            {
                return (bool)GetValue(IsOpenProperty);
            }
            set
            {
                SetValue(IsOpenProperty, value);
            }
        }

        public static readonly DependencyProperty HintIconProperty =
                DependencyProperty.Register("HintIcon",
                typeof(ImageSource),
                typeof(ARHintPopup),
                new PropertyMetadata(null, (obj, args) =>
                {
                    if (args.NewValue != args.OldValue)
                    {
                        ARHintPopup popup = obj as ARHintPopup;
                        if (popup != null)
                        {
                            // ShowIcon follows HintIcon: true while an icon is set, false once it
                            // is cleared, so callers never set it separately.
                            popup.ShowIcon = (args.NewValue != null) ? true : false;
                        }
                    }
                })
            );

        public ImageSource HintIcon
        {
            set
            {
                SetValue(HintIconProperty, value);
            }
            get
            {
                return (ImageSource)GetValue(HintIconProperty);
            }
        }

        public static readonly DependencyProperty HintIconWidthProperty =
                DependencyProperty.Register("HintIconWidth",
                typeof(double),
                typeof(ARHintPopup),
                new PropertyMetadata(20.0)
            );

        public double HintIconWidth
        {
            set
            {
                SetValue(HintIconWidthProperty, value);
            }
            get
            {
                return (double)GetValue(HintIconWidthProperty);
            }
        }

        public static readonly DependencyProperty HintIconHeightProperty =
                DependencyProperty.Register("HintIconHeight",
                typeof(double),
                typeof(ARHintPopup),
                new PropertyMetadata(20.0)
            );

        public double HintIconHeight
        {
            set
            {
                SetValue(HintIconHeightProperty, value);
            }
            get
            {
                return (double)GetValue(HintIconHeightProperty);
            }
        }

        public static readonly DependencyProperty ShowIconProperty =
                DependencyProperty.Register("ShowIcon",
                typeof(bool),
                typeof(ARHintPopup),
                new PropertyMetadata(false)
            );

        public bool ShowIcon
        {
            set
            {
                SetValue(ShowIconProperty, value);
            }
            get
            {
                return (bool)GetValue(ShowIconProperty);
            }
        }
        
        public static readonly DependencyProperty HintTextProperty =
                DependencyProperty.Register("HintText",
                typeof(string),
                typeof(ARHintPopup),
                null
            );

        public string HintText
        {
            set
            {
                SetValue(HintTextProperty, value);
            }
            get
            {
                return (string)GetValue(HintTextProperty);
            }
        }
        
        public static readonly DependencyProperty HintTextMarginProperty =
                DependencyProperty.Register("HintTextMargin",
                typeof(Thickness),
                typeof(ARHintPopup),
                new PropertyMetadata(new Thickness(32, 0, 32, 0))
            );

        public Thickness HintTextMargin
        {
            set
            {
                SetValue(HintTextMarginProperty, value);
            }
            get
            {
                return (Thickness)GetValue(HintTextMarginProperty);
            }
        }

        public static readonly DependencyProperty HintBackgroundOpacityProperty =
                DependencyProperty.Register("HintBackgroundOpacity",
                typeof(double),
                typeof(ARHintPopup),
                new PropertyMetadata(0.75)
            );

        public double HintBackgroundOpacity
        {
            set
            {
                SetValue(HintBackgroundOpacityProperty, value);
            }
            get
            {
                return (double)GetValue(HintBackgroundOpacityProperty);
            }
        }

        /// <summary>
        /// Margin kept on each side of the window; OnApplyTemplate caps MaxWidth at the window
        /// width minus twice this value.
        /// </summary>
        public static readonly DependencyProperty MinWidthInsetProperty =
    DependencyProperty.Register("MinWidthInset",
    typeof(double),
    typeof(ARHintPopup),
    new PropertyMetadata(0.0)
);

        public double MinWidthInset
        {
            set
            {
                SetValue(MinWidthInsetProperty, value);
            }
            get
            {
                return (double)GetValue(MinWidthInsetProperty);
            }
        }

        #endregion

        /// <summary>
        /// Private, so a hint is only built through ShowFromID or ShowLocalized.
        /// </summary>
        private ARHintPopup()
        {
            // Selects the default style, and with it the template whose storyboards
            // OnApplyTemplate looks up.
            this.DefaultStyleKey = typeof(ARHintPopup);
            // The control wraps itself in its own Popup, which callers never handle directly.
            mHostPopup = new Popup { Child = this };
            this.Loaded += OnLoaded;
            mHostPopup.Closed += HostPopup_Closed;
        }

        #region Public interface for showing hints

        /// <summary>
        /// Displays a hint popup containing the given string ID
        /// from resources.
        /// </summary>
        /// <returns>
        /// Instance of ARHintPopup
        /// </returns>
        public static ARHintPopup ShowFromID(string stringID, string iconFileName = null, PositionType position = PositionType.Center)
        {
            // Looks the text up by ID in the app's localized resources, then takes the shared
            // path.
            string message = App.LocalizedResource.GetString(stringID);
            return ShowLocalized(message, iconFileName, position);
        }

        /// <summary>
        /// Displays a hint popup containing the given localized string.
        /// </summary>
        /// <returns>
        /// Instance of ARHintPopup
        /// </returns>
        public static ARHintPopup ShowLocalized(string hintText, string iconFileName = null, PositionType position = PositionType.Center)
        {
            // Closing the previous hint runs its HostPopup_Closed, which detaches its window
            // handlers and raises its Closed event.
            if (sPopup != null)
            {
                sPopup.IsOpen = false;
                sPopup = null;
            }

            sPopup = new ARHintPopup();

            if (iconFileName != null)
            {
                BitmapImage iconSource = new BitmapImage(new Uri("ms-appx:///Assets/" + iconFileName));
                sPopup.HintIcon = iconSource;
            }

            sPopup.HintText = hintText;
            sPopup.Position = position;

            // Opening is posted rather than done here, so the caller can subscribe to Closed on
            // the returned instance first. The lambda reads sPopup when it runs, so it opens
            // whichever hint is current at that moment.
            UIThread.PostToUIThread(() =>
            {
                sPopup.IsOpen = true;
            });

            return sPopup;
        }

        #endregion

        #region Closed event

        public event EventHandler<object> Closed;

        #endregion

        #region Event handlers

        /// <summary>
        /// Runs once the opened Popup has put this control into the visual tree.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Detached again when the hint closes.
            Window.Current.SizeChanged += CurrentWindow_SizeChanged;

            // Any pointer press in the window dismisses the hint. A window resize does too, since
            // the hint would otherwise stay at a stale position.
            Window.Current.CoreWindow.PointerPressed += CoreWindow_PointerPressed;

            // Position comes from the control's ActualWidth and ActualHeight, and is set before
            // fading in.
            UpdatePosition();
            FadeIn();
        }

        private void CurrentWindow_SizeChanged(object sender, WindowSizeChangedEventArgs e)
        {
            mHostPopup.IsOpen = false;
        }

        private void CoreWindow_PointerPressed(CoreWindow sender, PointerEventArgs e)
        {
            mHostPopup.IsOpen = false;
        }

        void UpdatePosition()
        {
            if (Position == PositionType.Center)
            {
                CenterUpdatePosition();
            }
            else
            {
                BottomUpdatePosition();
            }
        }

        private void CenterUpdatePosition()
        {
            Rect bounds = Window.Current.Bounds;
            // Example: a 1366 by 768 window and a 400 by 100 hint give offsets of 483 and 334.
            mHostPopup.SetValue(Popup.HorizontalOffsetProperty, (bounds.Width - ActualWidth) / 2);
            mHostPopup.SetValue(Popup.VerticalOffsetProperty, (bounds.Height - ActualHeight) / 2);
        }

        private void BottomUpdatePosition()
        {
            // Vertical offset = window height - hint height - inset, and the inset grows by a
            // visible app bar's height. A 768 window, a 100 hint and an 88-high app bar give 768 -
            // 100 - 108 = 560.
            int positionOffset = kBottomPopupInset;
            AppBar appBar = Utils.GetAppBar();
            if (appBar != null && appBar.Visibility == Visibility.Visible && !Double.IsNaN(appBar.ActualHeight))
            {
                // The int cast drops any fractional part of the app bar height.
                positionOffset = positionOffset + (int)appBar.ActualHeight;
            }

            Rect bounds = Window.Current.Bounds;
            mHostPopup.SetValue(Popup.HorizontalOffsetProperty, (bounds.Width - ActualWidth) / 2);
            mHostPopup.SetValue(Popup.VerticalOffsetProperty, (bounds.Height - ActualHeight - positionOffset));
        }

        private void HostPopup_Closed(object sender, object e)
        {
            // Detaching stops the window from keeping this closed hint reachable through its
            // handlers.
            Window.Current.SizeChanged -= CurrentWindow_SizeChanged;
            Window.Current.CoreWindow.PointerPressed -= CoreWindow_PointerPressed;

            // Clearing both the content and the Popup's child breaks the links between the closed
            // Popup and this control.
            this.Content = null;
            mHostPopup.Child = null;

            // Fire event
            if (Closed != null)
            {
                Closed(this, e);
            }
        }

        #endregion

        #region Post-construction initialization

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Works on the shared sPopup rather than this instance. With a 1000-wide window and a
            // MinWidthInset of 40, MaxWidth becomes at most 920.
            sPopup.MaxWidth = Math.Min(sPopup.MaxWidth, Window.Current.Bounds.Width - 2 * sPopup.MinWidthInset);

            // Get storyboards
            this.mFadeInStoryboard = GetTemplateChild("HintPopupFadeInStoryboard") as Storyboard;
            // Storyboards are found in the template by name, and a missing one skips its fade.
            // Without the fade-in storyboard, the hint stays up until a tap, a resize or a newer
            // hint closes it.
            if (mFadeInStoryboard != null)
            {
                mFadeInStoryboard.Completed += FadeInStoryboard_Completed;
            }

            this.mFadeOutStoryboard = GetTemplateChild("HintPopupFadeOutStoryboard") as Storyboard;
            if (mFadeOutStoryboard != null)
            {
                mFadeOutStoryboard.Completed += FadeOutStoryboard_Completed;
            }
        }

        #endregion

        #region Visual states

        private void FadeIn()
        {
            if (mFadeInStoryboard != null)
            {
                mFadeInStoryboard.Begin();
            }
        }

        private void FadeOut()
        {
            if (mFadeOutStoryboard != null)
            {
                mFadeOutStoryboard.Begin();
            }
        }

        /// <summary>
        /// Completing the fade-in starts the fade-out, and completing the fade-out closes the
        /// Popup, so a hint closes itself once both animations finish.
        /// </summary>
        private void FadeInStoryboard_Completed(object sender, object e)
        {
            FadeOut();
        }

        private void FadeOutStoryboard_Completed(object sender, object e)
        {
            mHostPopup.IsOpen = false;
        }

        #endregion
    }
}
