/*
 * Maps a bool to Visible or Collapsed for XAML bindings, optionally reversed through the string
 * Invert property.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace JalvoZa.Common
{
    public sealed class BooleanToVisibilityConverter : IValueConverter
    {
		private bool mInvert;

		public string Invert
		{
			get { return mInvert.ToString(); }
			// bool.Parse accepts only "true" or "false" text in any case, so any other value set
			// from XAML throws here.
			set { mInvert = bool.Parse(value); }
		}

        public object Convert(object value, System.Type targetType, object parameter, string language)
        {
            // Null or non-bool values count as false, so they collapse, or show when inverted.
            var isTrue = (value is bool) && (bool)value;
			if (mInvert)
				isTrue = !isTrue;

            return isTrue 
                ? Visibility.Visible 
                : Visibility.Collapsed;
        }
        
        public object ConvertBack(object value, System.Type targetType, object parameter, string language)
        {
            return (value is Visibility) && ((Visibility)value == Visibility.Visible);
        }
    }
}
