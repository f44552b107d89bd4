using Windows.UI.Xaml;

namespace JalvoZa
{
    public partial class ModalDialog<TResult>
    {
        /*
         * Stop() of each behavior takes back what its Start() added.
         */
        private partial class LightDismissOn
        {
            /// <summary>
            /// The popup's Closed handler stays attached: closing the popup after Stop still calls
            /// LightDismiss and Cancel, and HandleClosed detaches itself.
            /// </summary>
            void Behavior.Stop()
            {
                mParent.mDimmedBackground.RightTapped -= HandleRightTapped;
                mParent.mDimmedBackground.Holding -= HandleHolding;
                mParent.mDimmedBackground.Tapped -= HandleTapped;

                var gesture = Windows.UI.Input.EdgeGesture.GetForCurrentView();
                gesture.Completed -= HandleEdgeGesture;
            }
        }

        private partial class LightDismissOff
        {
            /// <summary>
            /// Gives the back button back to the page and ends this dialog's share of the
            /// non-dismissable count, so file activation is taken again once it is closed.
            /// </summary>
            void Behavior.Stop()
            {
                mParent.mDimmedBackground.RightTapped -= HandleRightTapped;
                mParent.mDimmedBackground.Holding -= HandleHolding;
                mParent.mDimmedBackground.Tapped -= HandleTapped;
                mParent.UnregisterBackButtonHandler();

                var gesture = Windows.UI.Input.EdgeGesture.GetForCurrentView();
                gesture.Completed -= HandleEdgeGesture;

                mParent.DecrementNonDismissableCount();
            }
        }

        private partial class ResizeHandler
        {
            void Behavior.Stop()
            {
                mParent.Child.SizeChanged -= HandleChildSizeChanged;
                Window.Current.SizeChanged -= HandleWindowSizeChanged;
                var inputPane = Windows.UI.ViewManagement.InputPane.GetForCurrentView();
                inputPane.Showing -= HandleShowKeyboard;
                inputPane.Hiding -= HandleHideKeyboard;
            }
        }
    }
}
