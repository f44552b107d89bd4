/*
 * Provides a selection view with no behaviour of its own beyond the base class.
 */
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Shapes;

namespace JalvoZa.Comments
{
    class FixedSelectionView : GenericSelectionView
    {
        /// <summary>
        /// Passes the content view, start position and dismissal callback unchanged to the base
        /// class.
        /// </summary>
        public static GenericSelectionView Create(FrameworkElement contentView, double initialX, double initialY,
            DismissalDelegate closeHandler)
        {
            return new FixedSelectionView(contentView, initialX, initialY, closeHandler);
        }

        /// <summary>
        /// Private, so callers must go through Create, which hands the result back typed as
        /// GenericSelectionView.
        /// </summary>
        private FixedSelectionView(FrameworkElement contentView, double initialX, double initialY,
            DismissalDelegate closeHandler)
            : base(contentView, initialX, initialY, closeHandler)
        {
        }
    }
}
