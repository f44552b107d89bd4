/*
 * Extends ARAnalytics to gather device details and send them as one event named for device info.
 * It awaits the device model, manufacturer and Windows version from WindowsSystemInformation. It
 * then reads the current window's bounds and the package's processor architecture and passes the
 * four props to TrackWithExtraData.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.Graphics.Display;
using Adobe.Utils;

namespace JalvoZa.Analytics.Impl
{
    internal static class AnalyticsSystemInfoExtension
    {
        private const string PROP_DEVICE_TYPE = "prop5";
        private const string PROP_OS_VERSION = "prop6";
        private const string PROP_SCREEN_RESOLUTION = "prop7";
        private const string PROP_PROCESSOR_INFO = "prop14";

        private const string TRACKING_DEVICE_INFO = "WINDOWS PHONE Tracking Device Info";

        /// <summary>
        /// Collects and tracks device info for analytics
        /// </summary>
        /// <returns>A task which completes when the tracking event has been sent.</returns>
        public static async Task TrackSystemInfo(this ARAnalytics analytics)
        {
            var trackingVars = new Dictionary<string, object>();
            var model = await WindowsSystemInformation.GetDeviceModelAsync();
            var manufacturer = await WindowsSystemInformation.GetDeviceManufacturerAsync();
            // Device type is the manufacturer and model joined by one space.
            trackingVars.Add(PROP_DEVICE_TYPE, manufacturer + " " + model);

            var version = await WindowsSystemInformation.GetWindowsVersionAsync();
            trackingVars.Add(PROP_OS_VERSION, "WINDOWS PHONE " + version);

            var bounds = Window.Current.Bounds;
            var size = new Size(bounds.Width, bounds.Height);

            // Width is always the shorter side, so the value reads in portrait form whatever the
            // orientation: bounds of 800 by 480 give "480x800". Equal sides take the else branch
            // and give the same result.
            double width, height;
            if (size.Width < size.Height)
            {
                width = size.Width;
                height = size.Height;
            }
            else
            {
                width = size.Height;
                height = size.Width;
            }
            trackingVars.Add(PROP_SCREEN_RESOLUTION, string.Format("{0}x{1}", width, height));

            var processorInfo = Windows.ApplicationModel.Package.Current.Id.Architecture.ToString();
            trackingVars.Add(PROP_PROCESSOR_INFO, processorInfo);

            analytics.TrackWithExtraData(TRACKING_DEVICE_INFO, trackingVars);
        }
    }
}
