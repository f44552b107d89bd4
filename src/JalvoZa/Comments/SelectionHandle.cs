/*
 * Draws a grabber image and keeps it centred on one corner of a parent canvas, with the corner
 * chosen by the left and top flags. It positions itself once the bitmap's pixel size is known and
 * again on every layout pass of the parent, but only while the image is loaded and attached to
 * that parent.
 */
using System;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;

namespace JalvoZa.Comments
{
    internal sealed class SelectionHandle : UserControl
    {
        private BitmapImage mBitmapSource;
        private Image mImage;
        private Canvas mActiveParent;
        private int mPixWidth;
        private int mPixHeight;
        private bool mIsLeft;
        private bool mIsTop;

        public SelectionHandle(Canvas parent, bool isLeft, bool isTop)
        {
            mBitmapSource = new BitmapImage(new Uri("ms-appx:///Assets/mp_grabber_md_n_lt.png"));
            mBitmapSource.ImageOpened += (sender, args) =>
            {
                mPixWidth = mBitmapSource.PixelWidth;
                mPixHeight = mBitmapSource.PixelHeight;
                // The handle can only be placed once the pixel size is known.
                adjustPosition();
            };
            mImage = new Image();
            mImage.Source = mBitmapSource;

            mActiveParent = null;

            mIsLeft = isLeft;
            mIsTop = isTop;
            mPixWidth = 0;
            mPixHeight = 0;

            mImage.Loaded += (sender, args) => { activate(parent); };
            mImage.Unloaded += (sender, args) => { deactivate(); };
                
            Content = mImage;
        }

        ~SelectionHandle()
        {
        }

        public bool isLeft()
        {
            return mIsLeft;
        }

        public bool isTop()
        {
            return mIsTop;
        }

        private void activate(Canvas parent)
        {
            mActiveParent = parent;
            if (mActiveParent == null)
                return;

            // After deactivate, this handler still runs, but adjustPosition returns early because
            // mActiveParent is null.
            mActiveParent.LayoutUpdated += (sender, args) => { adjustPosition(); };
        }

        private void deactivate()
        {
            if (mActiveParent == null)
                return;

            mActiveParent = null;
        }

        private void adjustPosition()
        {
            // The parent's explicit Width and Height are used, so a parent without a set size
            // leaves the handle where it is.
            if (mActiveParent == null || mActiveParent.Width == 0.0 || mActiveParent.Height == 0.0)
                return;

            if (mPixWidth == 0 || mPixHeight == 0)
                return;

            // Integer division centres the image on the corner: with a 45-pixel-wide image the
            // left value is -22 for a left handle, or the parent width minus 22 for a right
            // handle.
            double left = mIsLeft ? ((-mPixWidth) / 2) : mActiveParent.Width - (mPixWidth / 2);
            double top = mIsTop ? ((-mPixHeight) / 2) : mActiveParent.Height - (mPixHeight / 2);

            Canvas.SetLeft(this, left);
            Canvas.SetTop(this, top);
        }
    }
}
