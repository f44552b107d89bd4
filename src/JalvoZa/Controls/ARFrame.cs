/*
 * A Frame that applies its own default style and adds an OverlayContent dependency property for
 * that style to display above the navigated content.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace JalvoZa.Controls
{
	public sealed class ARFrame : Frame
	{
		public ARFrame()
		{
            this.DefaultStyleKey = typeof(ARFrame);
        }

		#region OverlayContent
		/// <summary>
		/// The default is null, so no overlay content exists until one is set.
		/// </summary>
		public static readonly DependencyProperty OverlayContentProperty =
			DependencyProperty.Register("OverlayContent", typeof(object), typeof(ARFrame),
				new PropertyMetadata(null));

		/// <summary>
		/// Gets or sets the content of the overlay
		/// </summary>
		public object OverlayContent
		{
			get
			{
				return GetValue(OverlayContentProperty);
			}
			set
			{
				SetValue(OverlayContentProperty, value);
			}
		}
		#endregion
	}
}
