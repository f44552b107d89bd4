using Windows.Foundation;
using Windows.Storage.Pickers;
using Windows.System;
using Windows.System.Threading;
using Windows.System.Threading.Core;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.ViewManagement;
using Windows.UI;
using Windows.UI.Xaml.Shapes;
using Windows.System.Display;

using Adobe.Utils;

namespace JalvoZa.Controls
{
    /// <summary>
    /// A class that allows you to defer Closed events.
    /// </summary>
    public class GenericDialogDeferral
    {
        /// <summary>
        /// The Deferral object for ContentDialog processing.  Can be null if in downlevel mode.
        /// </summary>
        private ContentDialogButtonClickDeferral mInitiatedDeferral;

        /// <summary>
        /// Constructor used by ModalDialog implementations.
        /// </summary>
        /// <param name="deferral">The opaque deferral object provided by the platform.  It can be null.</param>
        public GenericDialogDeferral(object deferral)
        {
            // Any object that is not a ContentDialogButtonClickDeferral, including null, leaves
            // the field null, and Complete then does nothing.
            this.mInitiatedDeferral = deferral as ContentDialogButtonClickDeferral;
        }

        /// <summary>
        /// The completion method that is used to independently inform the initiating dialog when it's ok to restart event processing.
        /// </summary>
        public void Complete()
        {
            // A null deferral means nothing is held, so Complete is a no-op and can be called
            // unconditionally.
            if (this.mInitiatedDeferral != null)
            {
                this.mInitiatedDeferral.Complete();
            }
        }
    }
}
