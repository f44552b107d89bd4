using System;
using System.Windows.Input;
using Windows.Foundation;
using Windows.UI.Core;
using Windows.UI.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Shapes;

namespace JalvoZa.Controls
{
	/// <summary>
	/// A class that inherits <see cref="ContentControl"/>, it represents an interactive element that
	/// displays content that slides in from side. It has a header with a back button.
	/// </summary>
	public sealed class ARFlyout : ContentControl
	{
		/// <summary>
		/// Raised when the host popup closes.
		/// </summary>
		public event EventHandler<object> Closed;

		#region Static Members
		#region "Static Properties"

		/// <summary>
		/// Default dependency property for the <see cref="IsOpen"/> property.
		/// </summary>
		public static readonly DependencyProperty IsOpenProperty =
			DependencyProperty.Register("IsOpen", typeof(bool), typeof(ARFlyout), new PropertyMetadata(false,
				(obj, args) =>
				{
					// Pushes IsOpen through to the host popup; values are boxed, so the check
					// compares references, and the popup setter sees only real changes.
					if (args.NewValue != args.OldValue)
					{
						ARFlyout owner = obj as ARFlyout;
						// The null-conditional guards only the cast; if the popup has not been
						// set, this dereferences null.
						owner?.mHostPopup.SetValue(Popup.IsOpenProperty, args.NewValue);
					}
				}));

		private static DependencyProperty sFlyoutWidthProperty;
		/// <summary>
		/// Default dependency property for the <see cref="FlyoutWidth"/> property.
		/// </summary>
		public static DependencyProperty FlyoutWidthProperty
		{
			get
			{
				// Registered lazily on first access, since its default reads app resources that
				// may not be ready when static fields initialise.
				if (sFlyoutWidthProperty == null)
				{
					sFlyoutWidthProperty =
						DependencyProperty.Register("FlyoutWidth", typeof(double), typeof(ARFlyout), new PropertyMetadata((double)kDefaultFlyoutWidth));
				}
				return sFlyoutWidthProperty;
			}
		}

		/// <summary>
		/// Default dependency property for the <see cref="FlyoutHeaderMargin"/> property.
		/// </summary>
		public static readonly DependencyProperty FlyoutHeaderMarginProperty =
			DependencyProperty.Register("FlyoutHeaderMargin", typeof(Thickness), typeof(ARFlyout),
				new PropertyMetadata(new Thickness(25, 35, 25, 20)));

		/// <summary>
		/// Default dependency property for the <see cref="BackCommand"/> property.
		/// </summary>
		public static readonly DependencyProperty BackCommandProperty =
			DependencyProperty.Register("BackCommand", typeof(ICommand), typeof(ARFlyout), new PropertyMetadata(null));

		/// <summary>
		/// Default dependency property for the <see cref="Title"/> property.
		/// </summary>
		public static readonly DependencyProperty TitleProperty =
			DependencyProperty.Register("Title", typeof(string), typeof(ARFlyout), new PropertyMetadata(null));

		/// <summary>
		/// Default dependency property for the <see cref="HeaderForeground"/> property.
		/// </summary>
		public static readonly DependencyProperty HeaderForegroundProperty =
			DependencyProperty.Register("HeaderForeground", typeof(SolidColorBrush), typeof(ARFlyout), null);

		/// <summary>
		/// Default dependency property for the <see cref="HeaderBackground"/> property.
		/// </summary>
		public static readonly DependencyProperty HeaderBackgroundProperty =
			DependencyProperty.Register("HeaderBackground", typeof(SolidColorBrush), typeof(ARFlyout), null);

		/// <summary>
		/// Default dependency property for the <see cref="FlyoutImageSource"/> property.
		/// </summary>
		public static readonly DependencyProperty FlyoutImageSourceProperty =
			DependencyProperty.Register("FlyoutImageSource", typeof(ImageSource), typeof(ARFlyout), null);

		/// <summary>
		/// Default dependency property for the <see cref="CanGoBack"/> property.
		/// </summary>
		public static readonly DependencyProperty CanGoBackProperty =
			DependencyProperty.Register("CanGoBack", typeof(bool), typeof(ARFlyout), new PropertyMetadata(false));

		/// <summary>
		/// Default dependency property for the <see cref="SmallLogoImageSource"/> property.
		/// </summary>
		public static readonly DependencyProperty SmallLogoImageSourceProperty =
			DependencyProperty.Register("SmallLogoImageSource", typeof(ImageSource), typeof(ARFlyout), null);
		#endregion

		private static int sNarrowSettingsFlyoutWidth;

		public static int kNarrowSettingsFlyoutWidth
		{
			get
			{
				// Zero marks "not yet read"; the value is cached from app resources on first use,
				// so later resource changes are not seen.
				if (sNarrowSettingsFlyoutWidth == 0)
				{
					// The resource must be boxed as an int, or this unboxing cast throws.
					sNarrowSettingsFlyoutWidth = (int)App.Instance.Resources["ARNarrowSettingsFlyoutWidth"];
				}
				return sNarrowSettingsFlyoutWidth;
			}
		}

		private static int sWideSettingsFlyoutWidth;

		public static int kWideSettingsFlyoutWidth
		{
			get
			{
				if (sWideSettingsFlyoutWidth == 0)
				{
					sWideSettingsFlyoutWidth = (int)App.Instance.Resources["ARWideSettingsFlyoutWidth"];
				}
				return sWideSettingsFlyoutWidth;
			}
		}

		public const int kFlyoutHeaderHeight = 80;

		/// <summary>
		/// Evaluated at registration of FlyoutWidthProperty, so the narrow width becomes its fixed
		/// default.
		/// </summary>
		public static int kDefaultFlyoutWidth => kNarrowSettingsFlyoutWidth;
		#endregion

		/// <summary>
		/// Clears the popup child and the content of the flyout.
		/// </summary>
		public void CleanUp()
		{
			// Detaching the popup child and content lets both be released when the flyout is
			// discarded.
			this.mHostPopup.Child = null;
			this.Content = null;
		}

		/// <summary>
		/// Handlers subscribe to window and edge-gesture events; the size is then set to fit the
		/// current window.
		/// </summary>
		private void OnLoaded(object sender, RoutedEventArgs e)
		{
			var current = Window.Current;
			current.Activated += CurrentWindow_Activated;

			current = Window.Current;
			current.SizeChanged += CurrentWindow_SizeChanged;

			var edgeGesture = EdgeGesture.GetForCurrentView();
			edgeGesture.Completed += EdgeGesture_Completed;

			var popup = mHostPopup;
			popup.Closed += HostPopup_Closed;

			UpdateSize();
		}

		private Popup mHostPopup;
		private Storyboard mLeftToRightSlideInStoryboard;
		private Storyboard mRightToLeftSlideInStoryboard;

		protected override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			mLeftToRightSlideInStoryboard = GetTemplateChild("LeftToRightSlideInStoryboard") as Storyboard;
			mRightToLeftSlideInStoryboard = GetTemplateChild("RightToLeftSlideInStoryboard") as Storyboard;
		}

		#region Slide Animation
		/// <summary>
		/// Begins slide-in from left to right .
		/// </summary>
		public void SlideInFromLeftToRight()
		{
			if (mLeftToRightSlideInStoryboard != null)
			{
				mLeftToRightSlideInStoryboard.Begin();
			}
		}

		/// <summary>
		/// Begins slide-in from right to left.
		/// </summary>
		public void SlideInFromRightToLeft()
		{
			if (mRightToLeftSlideInStoryboard != null)
			{
				mRightToLeftSlideInStoryboard.Begin();
			}
		}
		#endregion

		#region Flyout

		private void HostPopup_Closed(object sender, object e)
		{
			// Forwards the popup's close so users of this control need not reach into its popup.
			Closed?.Invoke(this, e);
		}

		private void EdgeGesture_Completed(EdgeGesture sender, EdgeGestureEventArgs args)
		{
			// An edge gesture, such as the app bar opening, closes the flyout.
			IsOpen = false;
		}

		///<summary>
		/// Reopens the flyout on a right button press; otherwise handles the press as usual.
		///</summary>
		///<param name="e">
		/// The <see cref="PointerRoutedEventArgs"/> containing the event data.
		///</param>
		protected override void OnPointerPressed(PointerRoutedEventArgs e)
		{
			if (e.GetCurrentPoint(this).Properties.IsRightButtonPressed)
			{
				// Setting false then true makes the popup close and reopen, since a repeat of the
				// same value would not reach it.
				IsOpen = false;
				IsOpen = true;
				e.Handled = true;
			}
			else
			{
				base.OnPointerPressed(e);
			}
		}

		/// <summary>
		/// Event handler for Window Activated.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">Event args.</param>
		private void CurrentWindow_Activated(object sender, WindowActivatedEventArgs e)
		{
			if (e.WindowActivationState == CoreWindowActivationState.Deactivated)
			{
				// Leaving the app closes the flyout, so it is not left open on return.
				IsOpen = false;
			}
		}

		/// <summary>
		/// Event handler for Window SizeChanged.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">e.</param>
		private void CurrentWindow_SizeChanged(object sender, WindowSizeChangedEventArgs e)
		{
			UpdateSize();
		}

		/// <summary>
		/// Updates the size/position of the flyout and host popup.
		/// </summary>
		private void UpdateSize()
		{
			var popup = mHostPopup;
			// The control and popup share the flyout width; the height fills the window.
			popup.Width = this.Width = this.FlyoutWidth;
			popup = mHostPopup;
			popup.Height = this.Height = Window.Current.Bounds.Height;
			// Placing the popup at window width minus flyout width anchors it to the right edge;
			// for example, 400 wide with a 300 flyout puts it at 100.
			this.mHostPopup.SetValue(Canvas.LeftProperty, Window.Current.Bounds.Width - this.FlyoutWidth);
			this.mHostPopup.SetValue(Canvas.TopProperty, 0.0);
			var rect = new RectangleGeometry();
			rect.Rect = new Rect(0, 0, Width, Height);
			// Clips to the flyout's bounds so slide-in animation content outside them is not
			// drawn.
			this.Clip = rect;
		}

		/// <summary>
		/// Gets or sets a value indicating whether get/set the open state of the flyout.
		/// </summary>
		/// <value>
		/// A value indicating the Open state of the flyout.
		/// </value>
		public bool IsOpen
		{
			get
			{
				return (bool)this.GetValue(IsOpenProperty);
			}
			set
			{
				this.SetValue(IsOpenProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating the width of the flyout.
		/// </summary>
		/// <value>
		/// The flyout width.
		/// </value>
		public double FlyoutWidth
		{
			get
			{
				return (double)this.GetValue(ARFlyout.FlyoutWidthProperty);
			}
			set
			{
				this.SetValue(ARFlyout.FlyoutWidthProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating the margin of the flyout header.
		/// </summary>
		/// <value>
		/// The flyout header margin.
		/// </value>
		public Thickness FlyoutHeaderMargin
		{
			get
			{
				return (Thickness)this.GetValue(FlyoutHeaderMarginProperty);
			}
			set
			{
				this.SetValue(FlyoutHeaderMarginProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating the command that should be called when the back button is clicked.
		/// </summary>
		/// <value>
		/// The back command.
		/// </value>
		public ICommand BackCommand
		{
			get
			{
				return (ICommand)this.GetValue(BackCommandProperty);
			}
			set
			{
				this.SetValue(BackCommandProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating the header title of the flyout.
		/// </summary>
		/// <value>
		/// The title.
		/// </value>
		public string Title
		{
			get
			{
				return (string)this.GetValue(TitleProperty);
			}
			set
			{
				this.SetValue(TitleProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets a value that represents the solid colored brush used for
		/// the title text.
		/// </summary>
		/// <value>
		/// The flyout header foreground.
		/// </value>
		public SolidColorBrush HeaderForeground
		{
			get
			{
				return (SolidColorBrush)this.GetValue(HeaderForegroundProperty);
			}
			set
			{
				this.SetValue(HeaderForegroundProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets a value that represents the solid colored background
		/// used for containing the header.
		/// </summary>
		/// <value>
		/// The flyout header background.
		/// </value>
		public SolidColorBrush HeaderBackground
		{
			get
			{
				return (SolidColorBrush)this.GetValue(HeaderBackgroundProperty);
			}
			set
			{
				this.SetValue(HeaderBackgroundProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets a value that represents the image shown in the flyout.
		/// </summary>
		/// <value>
		/// The flyout image source.
		/// </value>
		public ImageSource FlyoutImageSource
		{
			get
			{
				return (ImageSource)this.GetValue(FlyoutImageSourceProperty);
			}
			set
			{
				this.SetValue(FlyoutImageSourceProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the flyout can go back.
		/// </summary>
		/// <value>
		/// <c>true</c> if this flyout can go back; otherwise, <c>false</c>.
		/// </value>
		public bool CanGoBack
		{
			get
			{
				return (bool)this.GetValue(CanGoBackProperty);
			}
			set
			{
				this.SetValue(CanGoBackProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets a value that represents the application logo in the header section of the flyout.
		/// </summary>
		/// <value>
		/// The small logo image source.
		/// </value>
		public ImageSource SmallLogoImageSource
		{
			get
			{
				return (ImageSource)this.GetValue(SmallLogoImageSourceProperty);
			}
			set
			{
				this.SetValue(SmallLogoImageSourceProperty, value);
			}
		}
		#endregion
	}
}
