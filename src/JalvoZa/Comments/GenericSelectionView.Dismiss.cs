namespace JalvoZa.Comments
{
    internal partial class GenericSelectionView
    {
        /// <summary>
        /// Closes the selection popup. Runs once; the close does not call the close handler again.
        /// </summary>
        public void Dismiss()
        {
            var popup = mPopup;
            if (popup == null)
            {
                return;
            }

            mPopup = null;
            popup.Closed -= HandleLightDismiss;
            popup.IsOpen = false;
            popup.Child = null;
            mRoot.Children.Clear();
        }
    }
}
