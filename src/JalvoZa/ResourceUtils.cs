/*
 * Builds URIs into the app package's Assets folder and wraps them in XAML image objects. The two
 * bitmap helpers return null for a null, empty or whitespace name, and otherwise go through the
 * shared URI builder.
 */
namespace JalvoZa
{
    using System;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Media.Imaging;

    public static class ResourceUtils
    {
        public static BitmapImage GetAssetBitmap(string assetFileName)
        {
            return !String.IsNullOrWhiteSpace(assetFileName)
                ? new BitmapImage(GetAssetUri(assetFileName))
                : null;
        }

        public static BitmapIcon GetAssetBitmapIcon(string assetFileName)
        {
            if (String.IsNullOrWhiteSpace(assetFileName))
            {
                return null;
            }

            Uri assetUri = GetAssetUri(assetFileName);
            var bitmapIcon = new BitmapIcon();
            bitmapIcon.UriSource = assetUri;
            return bitmapIcon;
        }

        public static Uri GetAssetUri(string assetFileName)
        {
            return new Uri("ms-appx:///Assets/" + assetFileName);
        }
    }
}
