using Windows.UI.ViewManagement;

namespace JalvoZa.Controls
{
    public partial class GenericDialog
    {
        /// <summary>
        /// Undoes BindInputPaneEvents; harmless when they are not bound.
        /// </summary>
        private void RemoveInputPaneEvents()
        {
            InputPane keyboardPane = InputPane.GetForCurrentView();
            keyboardPane.Showing -= keyboardPane_Showing;
            keyboardPane.Hiding -= keyboardPane_Hiding;
        }
    }
}
