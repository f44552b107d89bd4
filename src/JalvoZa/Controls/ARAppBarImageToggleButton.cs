using Windows.Devices.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Input;

namespace JalvoZa.Controls
{
	/// <summary>
	/// A class that defines a toggle button with an image instead of a symbol on the interactive surface. 
	/// </summary>
	public sealed class ARAppBarImageToggleButton : AppBarToggleButton
	{
		/// <summary>
		/// Constructor - sets the default style of this class.
		/// </summary>
		public ARAppBarImageToggleButton()
		{
            // Uses the style keyed on this type; its visual states must include Checked, Unchecked
            // and Indeterminate for the IsCheckedInternal callback to work.
            this.DefaultStyleKey = typeof(ARAppBarImageToggleButton);
			Binding binding = new Binding()
			{
				Path = new PropertyPath("IsChecked"),
				Source = this
			};

			// Binds the private IsCheckedInternal to this button's own IsChecked, so every
			// IsChecked change fires that property's callback and updates the visual state.
			BindingOperations.SetBinding(this, IsCheckedInternalProperty, binding);
		}

		#region AppBarToggleButton overrides
		///<summary>
		/// Records the device type of the pointer that pressed the button.
		///</summary>
		///<param name="e">
		/// The <see cref="PointerRoutedEventArgs"/> instance containing the event data.
		///</param>
		protected override void OnPointerPressed(PointerRoutedEventArgs e)
		{
			base.OnPointerPressed(e);
			// Recorded after the base handling, so it reflects the latest press; before any press
			// it holds the default, Touch.
			PointerDeviceTypeForButtonPress = e.Pointer.PointerDeviceType;
		}
		#endregion

		#region Methods
		/// <summary>
		/// This method unchecks other buttons, if they are in the same group.
		/// </summary>
		public void UncheckOtherButtonsInGroup()
		{
			// A button with no parent has no siblings to search, so nothing happens.
			if (Parent != null)
			{
				int count = VisualTreeHelper.GetChildrenCount(Parent);
				for (int i = 0; i < count; i++)
				{
					var child = VisualTreeHelper.GetChild(Parent, i) as ARAppBarImageToggleButton;
					// Only siblings of the same type count; the button itself is skipped so it is
					// never unchecked here.
					if (child != null && child != this)
					{
						// A null IsChecked (indeterminate) throws on .Value. A null GroupName
						// never matches, so ungrouped buttons are left alone.
						if (child.IsChecked.Value &&
							child.GroupName != null && child.GroupName == GroupName)
						{
							child.IsChecked = false;
							// Stops at the first checked sibling, on the basis that a group has at
							// most one button on; any further checked ones in the group stay
							// checked.
							break;
						}
					}
				}
			}
		}
		#endregion

		#region PointerDeviceTypeForButtonPress
		public static readonly DependencyProperty PointerDeviceTypeForButtonPressProperty =
			DependencyProperty.Register("PointerDeviceTypeForButtonPress", typeof(PointerDeviceType), typeof(ARAppBarImageToggleButton), new PropertyMetadata(PointerDeviceType.Touch));

		public PointerDeviceType PointerDeviceTypeForButtonPress
		{
			get
			{
				return (PointerDeviceType)GetValue(PointerDeviceTypeForButtonPressProperty);
			}
			set
			{
				SetValue(PointerDeviceTypeForButtonPressProperty, value);
			}
		}
		#endregion

		#region IsCheckedInternal
		/// <summary>
		/// Dependency property for internal is checked. This is used to change
		/// the visual state of the button.
		/// </summary>
		private static readonly DependencyProperty IsCheckedInternalProperty =
		   DependencyProperty.Register("IsCheckedInternal", typeof(bool), typeof(ARAppBarImageToggleButton),
			   new PropertyMetadata(false, (obj, args) =>
			   {
				   // IsChecked being null maps to "Indeterminate"; otherwise the state follows its
				   // value. States change without transitions.
				   var owner = obj as ARAppBarImageToggleButton;
				   if (owner != null)
				   {
					   string visualState = "Indeterminate";
					   if (owner.IsChecked.HasValue)
					   {
						   visualState = owner.IsChecked.Value ? "Checked" : "Unchecked";
					   }
					   VisualStateManager.GoToState(owner, visualState, false);
				   }
			   }));

		private bool IsCheckedInternal
		{
			get
			{
				return (bool)GetValue(IsCheckedInternalProperty);
			}
			set
			{
				SetValue(IsCheckedInternalProperty, value);
			}
		}
		#endregion

		#region GroupName
		/// <summary>
		/// Dependency property for group name. This is used to group buttons
		/// that can only have one toggled on at the same time.
		/// </summary>
		public static readonly DependencyProperty GroupNameProperty =
		   DependencyProperty.Register("GroupName", typeof(string), typeof(ARAppBarImageToggleButton),
			   new PropertyMetadata(null));

		/// <summary>
		/// Buttons group only when they share the same visual parent and an equal non-null name.
		/// </summary>
		public string GroupName
		{
			get
			{
				return (string)GetValue(GroupNameProperty);
			}
			set
			{
				SetValue(GroupNameProperty, value);
			}
		}
		#endregion

		#region DefaultImagePath
		/// <summary>
		/// The default image path. This image will show
		/// up when the button is enabled.
		/// </summary>
		public static readonly DependencyProperty DefaultImagePathProperty =
		   DependencyProperty.Register("DefaultImagePath", typeof(ImageSource), typeof(ARAppBarImageToggleButton), new PropertyMetadata(null));

		public ImageSource DefaultImagePath
		{
			get
			{
				return (ImageSource)GetValue(DefaultImagePathProperty);
			}
			set
			{
				SetValue(DefaultImagePathProperty, value);
			}
		}
		#endregion

		#region AlternateImagePath
		/// <summary>
		/// The alternate image path. This image will show
		/// up when the button is disabled.
		/// </summary>
		public static readonly DependencyProperty AlternateImagePathProperty =
		   DependencyProperty.Register("AlternateImagePath", typeof(ImageSource), typeof(ARAppBarImageToggleButton), new PropertyMetadata(null));

		public ImageSource AlternateImagePath
		{
			get
			{
				return (ImageSource)GetValue(AlternateImagePathProperty);
			}
			set
			{
				SetValue(AlternateImagePathProperty, value);
			}
		}
		#endregion

		#region ShowBorder
		/// <summary>
		/// Shows border around the button
		/// </summary>
		public static readonly DependencyProperty ShowBorderProperty =
		   DependencyProperty.Register("ShowBorder", typeof(bool), typeof(ARAppBarImageToggleButton),
			   new PropertyMetadata(true));

		public bool ShowBorder
		{
			get
			{
				return (bool)GetValue(ShowBorderProperty);
			}
			set
			{
				SetValue(ShowBorderProperty, value);
			}
		}
		#endregion
	}
}
