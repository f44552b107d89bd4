using Windows.UI;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace JalvoZa
{
    sealed partial class TextGrabber
    {
        /// <summary>
        /// One of the two handles at the ends of a text selection, on the page it was created on.
        /// Its round grip is the only child; dragging it moves that end of the selection.
        /// </summary>
        public TextGrabber(bool isStartHandle, ARUITextSelector textSelector, int pageNum)
        {
            mIsStartHandle = isStartHandle;
            mTextSelector = textSelector;
            mPageNum = pageNum;

            mGrippy = new Ellipse();
            mGrippy.Fill = new SolidColorBrush(Colors.White);
            mGrippy.Stroke = new SolidColorBrush(Colors.DodgerBlue);
            Children.Add(mGrippy);

            Holding += OnHolding;
            PointerPressed += OnPointerPressed;
            PointerMoved += OnPointerMoved;
            PointerReleased += OnPointerDone;
            PointerCanceled += OnPointerDone;
            PointerCaptureLost += OnPointerDone;
            Tapped += OnTapped;
        }
    }
}
