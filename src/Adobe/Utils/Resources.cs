/*
 * Lazily creates one view-independent ResourceLoader on first access and keeps it in a static
 * field for later lookups.
 */
using Windows.ApplicationModel.Resources;
using Windows.UI.Xaml;


namespace Adobe.Utils
{
    public static class Resources
    {
        private static ResourceLoader sResourceLoader;

        public static ResourceLoader ResourceLoader {
            get {
                if (sResourceLoader == null) {
                    sResourceLoader = ResourceLoader.GetForViewIndependentUse();
                }
    
                return sResourceLoader;
    
            }
            
        }
    }
}
