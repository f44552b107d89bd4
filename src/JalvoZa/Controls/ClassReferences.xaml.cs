/*
 * Defines a user control whose InitializeComponent loads its markup from the app package at most
 * once.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace JalvoZa.Controls
{
    internal class DummyXamlClass : UserControl
    {
        private bool _contentLoaded;

        /// <summary>
        /// Initializes the component.
        /// </summary>
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;

            // Call LoadComponent on ms-appx:///HomeScreen/ClassReferences.xaml
            Windows.UI.Xaml.Application.LoadComponent(this, new System.Uri("ms-appx:///HomeScreen/ClassReferences.xaml"), Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
        }
    }
}
