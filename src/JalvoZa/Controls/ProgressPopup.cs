/*
 * Keeps at most one full-screen progress modal through a shared instance. Show builds and opens a
 * ModalDialog around an InProgressPanel only when none is held, and Hide releases the held one
 * through Done.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace JalvoZa.Controls
{
    /// <summary>
    /// In progress popup.
    /// </summary>
    internal class ProgressPopup
    {
        private ModalDialog<object> mProgressModal;

        private static readonly ProgressPopup sInstance = new ProgressPopup();

        /// <summary>
        /// Gets the shared progress popup.
        /// </summary>
        public static ProgressPopup Instance { get { return sInstance; } }

        private ProgressPopup() { }

        /// <summary>
        /// Shows a progress popup.
        /// </summary>
        public void Show(string message = null)
        {
            // A Show while a modal is held does nothing, so a new message does not reach the open
            // panel.
            if (mProgressModal == null)
            {
                InProgressPanel ip = new InProgressPanel();
                if (message != null) ip.Text = message;
                mProgressModal = new ModalDialog<object>()
                {
                    BackgroundBrightness = 1,
                    Child = ip,
                    SetContentSize = ModalDialog<object>.FullScreen,
                    HideStatusBar = true,
                    HideBottomAppBar = true
                };

                mProgressModal.ShowAsync();
            }
        }

        /// <summary>
        /// Hides the progress popup.
        /// </summary>
        public void Hide()
        {
            if (mProgressModal != null)
            {
                ModalDialog<object> m = mProgressModal;
                // The field is cleared before Done is called, so any later Show builds a fresh
                // modal.
                mProgressModal = null;
                m.Done(null);
            }
        }
    }
}
