using Windows.UI.Xaml.Controls;

namespace HomeScreen.View
{
    /// <summary>
    /// Item view of a folder: folder icon and name.
    /// </summary>
    public sealed class RealFolderView : Grid
    {
        public RealFolderView()
        {
            var text = ItemViewParts.Layout(this);
            ItemViewParts.AddIcon(this, "Icon");
            ItemViewParts.AddName(text);
        }
    }
}
