/*
 * Snapshots the current view's status bar visibility and colors so they can be put back later, and
 * adds helpers to show or hide the bar and to blend a foreground color against a background. Save
 * must run before Restore, because restoring without a save applies the field defaults: hidden,
 * null colors and zero opacity.
 */
using System;
using Windows.UI;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml.Media;

namespace JalvoZa.Util
{
    public class StatusBarState
    {
        private bool mShowing;
        private Windows.UI.Color? mBackgroundColor;
        private double mBackgroundOpacity;
        private Windows.UI.Color? mForegroundColor;

        public void Save()
        {
            Windows.UI.ViewManagement.StatusBar status = Windows.UI.ViewManagement.StatusBar.GetForCurrentView();
            Windows.Foundation.Rect occlusion = status.OccludedRect;

            // Visibility is inferred from the occluded area: an empty, zero-height or zero-width
            // rectangle counts as hidden.
            bool isAnEmptyOcclusionRectangle = occlusion.IsEmpty || occlusion.Height == 0 || occlusion.Width == 0;
            mShowing = !isAnEmptyOcclusionRectangle;
            mBackgroundColor = status.BackgroundColor;
            mBackgroundOpacity = status.BackgroundOpacity;
            mForegroundColor = status.ForegroundColor;
        }

        public void Restore()
        {
            Windows.UI.ViewManagement.StatusBar status = Windows.UI.ViewManagement.StatusBar.GetForCurrentView();

            status.ShowHide(mShowing);
            status.BackgroundColor = mBackgroundColor;
            status.BackgroundOpacity = mBackgroundOpacity;
            status.ForegroundColor = mForegroundColor;
        }
    }

    public static class StatusBarExtensions
    {
        public static void ShowHide(this Windows.UI.ViewManagement.StatusBar statusBar, bool show)
        {
            if (show)
            {
                // The asynchronous show and hide operations are started but not awaited, so the
                // change may still be in progress when this method returns.
                statusBar.ShowAsync();
            }
            else
            {
                statusBar.HideAsync();
            }
        }

        public static void SetForegroundWithTransparency(this Windows.UI.ViewManagement.StatusBar statusBar, float opacity, Windows.UI.Color foregroundColor, Windows.UI.Color backgroundColor)
        {
            byte r = Blend(opacity, foregroundColor.R, backgroundColor.R);
            byte g = Blend(opacity, foregroundColor.G, backgroundColor.G);
            byte b = Blend(opacity, foregroundColor.B, backgroundColor.B);

            // Alpha is fixed at 255, so the blended result is an opaque color that only looks
            // translucent against that background.
            statusBar.ForegroundColor = Windows.UI.Color.FromArgb(255, r, g, b);
        }

        private static byte Blend(float opacity, byte foreground, byte background)
        {
            // Each channel is a linear mix: opacity 0.5, foreground 255 and background 0 give
            // 127.5, which Math.Round rounds to the even value 128. Opacity is not clamped to the
            // range 0 to 1.
            return (byte)Math.Round((double)(opacity * foreground + (1 - opacity) * background));
        }
    }
}
