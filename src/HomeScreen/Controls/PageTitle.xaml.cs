/*
 * Code-behind for a title control that exposes Title and Icon dependency properties;
 * FolderViewPage binds its own Title and Icon to them. The control makes itself its DataContext,
 * so the bindings in its markup read these properties.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;

namespace HomeScreen.Controls
{
    public sealed partial class PageTitle
    {
        // Using a DependencyProperty as the backing store for Title.
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(PageTitle), new PropertyMetadata(null));

        public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(ImageSource), typeof(PageTitle), new PropertyMetadata(null));

        public PageTitle()
        {
            InitializeComponent();
            // Set after InitializeComponent, and it replaces any inherited DataContext.
            DataContext = this;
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
                if (Equals(value, Icon))
                    return;

                SetValue(IconProperty, value);
            }
        }
    }
}
