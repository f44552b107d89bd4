/*
 * A Grid-based control that shows an icon, heading and note through three dependency properties,
 * and can add one extra element beside the first child of its first row. Because the control is
 * its own DataContext, bindings in its markup read these properties directly. OptionalContent is a
 * plain property that rebuilds the row's children each time it is set.
 */
namespace HomeScreen.Controls
{
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Media;

    public partial class ButtonContent : Grid
    {
        public ButtonContent()
        {
            this.InitializeComponent();

            // Set after InitializeComponent so the bindings declared in markup resolve against
            // this control's own Icon, Heading and Note properties.
            this.DataContext = this;
        }

        public ImageSource Icon
        {
            get
            {
                return (ImageSource)this.GetValue(ButtonContent.IconProperty);
            }

            set
            {
                // An unchanged value returns early and skips SetValue; Heading and Note do the
                // same check.
                if (this.Icon == value)
                {
                    return;
                }

                this.SetValue(ButtonContent.IconProperty, value);
            }
        }

        public string Heading
        {
            get
            {
                return (string)this.GetValue(ButtonContent.HeadingProperty);
            }

            set
            {
                if (value == this.Heading)
                {
                    return;
                }

                this.SetValue(ButtonContent.HeadingProperty, value);
            }
        }

        public string Note
        {
            get
            {
                return (string)this.GetValue(ButtonContent.NoteProperty);
            }

            set
            {
                if (value == this.Note)
                {
                    return;
                }

                this.SetValue(ButtonContent.NoteProperty, value);
            }
        }

        public FrameworkElement OptionalContent
        {
            get
            {
                return this.mOptionalContent;
            }

            set
            {
                // Keeps only the first child of mRow0 and discards any earlier optional content.
                // For example, a row with 3 children loses 2.
                while (this.mRow0.Children.Count > 1)
                {
                    this.mRow0.Children.RemoveAt(this.mRow0.Children.Count - 1);
                }

                this.mOptionalContent = value;
                // Column 1 places the new element beside the kept first child, which is assumed to
                // sit in column 0.
                Grid.SetColumn(this.mOptionalContent, 1);
                this.mRow0.Children.Add(this.mOptionalContent);
            }
        }

        /// <summary>
        /// A plain field rather than a dependency property, so OptionalContent can be set only in
        /// code and not through a binding.
        /// </summary>
        FrameworkElement mOptionalContent;

        /// <summary>
        /// All three properties default to null until they are set.
        /// </summary>
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
            "Icon",
            typeof(ImageSource),
            typeof(ButtonContent),
            new PropertyMetadata(null));

        public static readonly DependencyProperty HeadingProperty = DependencyProperty.Register(
            "Heading",
            typeof(string),
            typeof(ButtonContent),
            new PropertyMetadata(null));

        public static readonly DependencyProperty NoteProperty = DependencyProperty.Register(
            "Note",
            typeof(string),
            typeof(ButtonContent),
            new PropertyMetadata(null));
    }
}
