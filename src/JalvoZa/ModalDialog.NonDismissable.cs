/*
 * Tracks how many non-dismissable dialogs are open with one static counter shared by every
 * ModalDialog. IsNonDismissableDialogShowing is true while increments outnumber decrements.
 */
using Windows.UI.Xaml;

namespace JalvoZa
{
    public class ModalDialog
    {
        protected static int sNonDismissableCount = 0;

        public static bool IsNonDismissableDialogShowing
        {
            get { return sNonDismissableCount > 0; }
        }

        protected void IncrementNonDismissableCount()
        {
            ++sNonDismissableCount;
        }

        protected void DecrementNonDismissableCount()
        {
            --sNonDismissableCount;
        }
    }
}
