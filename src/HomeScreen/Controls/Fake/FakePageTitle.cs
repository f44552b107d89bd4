/*
 * Provides fixed page-title data for design-time binding: a constant title string and a themed
 * icon. Both DesignTimePageTitleSource and FakePageTitleContainer expose a FakePageTitle.
 */
using System.Resources;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using JalvoZa;

namespace HomeScreen.Controls.Fake
{
    public class FakePageTitle
    {
      
        public string Title
        {
            
            get
            {
                return "Acrobat.com";
            }
        }
        public BitmapImage Icon
        {
            
            get
            {
                return ThemedIcons.MyAccountIcon;
            }
        }
    }
    public class FakePageTitleContainer
    {

        /// <summary>
        /// Each read builds a new FakePageTitle instead of returning a stored one.
        /// </summary>
        public FakePageTitle mRoot
        {

            get
            {
                return new FakePageTitle();
            }
        }
    }

    public class DesignTimePageTitleSource
    {
        public FakePageTitle PageTitle
        {
            get { return mFakePageTitle; }
        }

        private FakePageTitle mFakePageTitle;

        /// <summary>
        /// Creates the title once, so every read of PageTitle returns the same instance.
        /// </summary>
        public DesignTimePageTitleSource()
        {
            mFakePageTitle = new FakePageTitle();
        }
    }

}
