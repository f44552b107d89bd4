namespace JalvoZa.Comments
{
    internal sealed partial class TextAnnotHandler
    {
        /// <summary>
        /// Undoes Select: unhooks the selection view, closes it and shows the real comment again,
        /// unless it was deleted meanwhile.
        /// </summary>
        private void Deselect()
        {
            if (mSelectionView == null)
            {
                return;
            }

            this.mSelectionView.Screen.PointerPressed -= SelectionViewPressed;
            this.mSelectionView.Screen.PointerMoved -= SelectionViewMoved;
            this.mSelectionView.Screen.PointerReleased -= SelectionViewReleased;
            this.mSelectionView.View.Tapped -= SelectionViewTapped;
            this.mSelectionView.View.RightTapped -= SelectionViewRightTapped;
            this.mSelectionView.View.Holding -= SelectionViewHolding;

            mSelectionView.Dismiss();
            mSelectionView = null;

            if (mSelectedComment != null)
            {
                mSelectedComment.Visible = true;
            }
        }
    }
}
