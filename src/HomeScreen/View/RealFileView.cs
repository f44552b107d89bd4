using Windows.UI.Xaml.Controls;

namespace HomeScreen.View
{
    /// <summary>
    /// Item view of a local file: icon, name, modified date and size.
    /// </summary>
    public sealed class RealFileView : Grid
    {
        public RealFileView()
        {
            var text = ItemViewParts.Layout(this);
            ItemViewParts.AddIcon(this, "Icon");
            ItemViewParts.AddName(text);
            ItemViewParts.AddProperties(text);
        }
    }
}
