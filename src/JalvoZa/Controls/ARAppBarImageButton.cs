using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;

namespace JalvoZa.Controls
{
	/// <summary>
	/// A class that defines a button with an image instead of a symbol on the interactive surface.
	/// </summary>
	public sealed class ARAppBarImageButton : AppBarButton
	{
		/// <summary>
		/// Constructor - sets the default style of this class.
		/// </summary>
		public ARAppBarImageButton()
		{
            // Makes the control pick up the style keyed on this type instead of the plain
            // AppBarButton style, which is what draws the images.
            this.DefaultStyleKey = typeof(ARAppBarImageButton);
        }

		#region DefaultImagePath
		/// <summary>
		/// The default image path. This image will show
		/// up when the button is enabled.
		/// </summary>
		public static readonly DependencyProperty DefaultImagePathProperty =
		   DependencyProperty.Register("DefaultImagePath", typeof(ImageSource), typeof(ARAppBarImageButton), new PropertyMetadata(null));

		/// <summary>
		/// Any ImageSource may be set here despite the name; the default is null.
		/// </summary>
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
		   DependencyProperty.Register("AlternateImagePath", typeof(ImageSource), typeof(ARAppBarImageButton), new PropertyMetadata(null));

		/// <summary>
		/// Like DefaultImagePath, this holds an ImageSource, not a path string, and defaults to
		/// null.
		/// </summary>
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
		   DependencyProperty.Register("ShowBorder", typeof(bool), typeof(ARAppBarImageButton),
			   new PropertyMetadata(true));

		/// <summary>
		/// Defaults to true, so a border is drawn unless the caller turns it off.
		/// </summary>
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
