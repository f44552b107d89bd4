/*
 * Builds a vertically centred stack of a full-width indeterminate progress bar over a wrapped
 * message, and keeps that message in step with the Text dependency property: each change of Text
 * runs OnTextChanged, which copies the value into the message and shows or collapses it.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace JalvoZa
{
    /// <summary>
    /// An indeterminate progress indicator with an optional message under it, centred in the
    /// space it is given.
    /// </summary>
    public sealed class InProgressPanel : Grid
    {
        /// <summary>
        /// Created collapsed in the constructor; after that only OnTextChanged changes its text or
        /// visibility.
        /// </summary>
        private readonly TextBlock mText;

        public InProgressPanel()
        {
            var stack = new StackPanel
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Center
            };
            stack.Children.Add(new ProgressBar
            {
                IsIndeterminate = true,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                Margin = new Thickness(24, 0, 24, 0)
            });
            mText = new TextBlock
            {
                HorizontalAlignment = HorizontalAlignment.Center,
                TextAlignment = TextAlignment.Center,
                TextWrapping = TextWrapping.Wrap,
                Margin = new Thickness(24, 12, 24, 0),
                Visibility = Visibility.Collapsed
            };
            stack.Children.Add(mText);
            this.Children.Add(stack);
        }

        /// <summary>
        /// The null default agrees with the collapsed message, so a new panel shows the bar alone;
        /// the callback runs only when a new value differs from the old.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            "Text", typeof(string), typeof(InProgressPanel), new PropertyMetadata(null, OnTextChanged));

        /// <summary>
        /// The message under the indicator; an empty or null message hides it. It can be bound.
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        private static void OnTextChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // The callback is static, so the panel is taken from sender to reach its own message
            // block.
            var panel = (InProgressPanel)sender;
            var text = (string)e.NewValue;
            panel.mText.Text = text ?? "";
            panel.mText.Visibility = string.IsNullOrEmpty(text) ? Visibility.Collapsed : Visibility.Visible;
        }
    }
}
