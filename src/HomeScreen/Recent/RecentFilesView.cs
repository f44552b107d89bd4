using Windows.UI.Xaml.Controls;
using HomeScreen.View;

namespace HomeScreen.Recent
{
    /// <summary>
    /// Item view of a recent file: icon with the storage overlay, name, modified date and size.
    /// </summary>
    public sealed class RecentFilesView : Grid
    {
        public RecentFilesView()
        {
            var text = ItemViewParts.Layout(this);
            ItemViewParts.AddIcon(this, "Icon");
            ItemViewParts.AddOverlay(this, "Overlay");
            ItemViewParts.AddName(text);
            ItemViewParts.AddProperties(text);
        }
    }
}
