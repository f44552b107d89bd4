using Windows.UI.Xaml.Controls;

namespace HomeScreen.View
{
    /// <summary>
    /// Item view of a cloud file or of a queued or finished operation: icon with the status icon
    /// over it, name, then either the file properties or the status message.
    /// </summary>
    public sealed class PlaceHolderView : Grid
    {
        public PlaceHolderView()
        {
            var text = ItemViewParts.Layout(this);
            ItemViewParts.AddIcon(this, "Icon");
            ItemViewParts.AddOverlay(this, "StatusIcon");
            ItemViewParts.AddName(text);
            ItemViewParts.BindVisibility(ItemViewParts.AddProperties(text), "ShowFileProperties");
            ItemViewParts.AddText(text, "StatusMessage", 14);
        }
    }
}
