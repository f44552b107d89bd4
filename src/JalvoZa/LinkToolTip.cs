using Windows.UI.Xaml.Controls;

namespace JalvoZa
{
    /// <summary>
    /// The place under each page of the continuous view where the text about a link of the page
    /// shows (its Content); empty, it takes no room. DocumentView counts on it as the second child
    /// of each page's panel.
    /// </summary>
    public sealed class LinkToolTip : ContentControl
    {
    }
}
