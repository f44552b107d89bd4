/*
 * Holds a single lazily created service instance for the process, built from the app environment,
 * the "RalleLio" settings section, a device token provider factory and an error mapper. Each
 * GetInstanceAsync call tries to reconnect and swallows every failure except cancellation, so
 * callers get the instance back even while signed out. SignedIn reports false and Reset does
 * nothing until the first GetInstanceAsync has run.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using JalvoZa;

using WelroFen.Instance;
using WelroFen.Session;

using Adobe.Utils;
using Services.Utils;

namespace WelroFen.Reader
{
	internal static class ReaderWelroFenInstance
	{
		static WelroFenInstance sInstance;
		public static async Task<WelroFenInstance> GetInstanceAsync(CancellationToken token)
		{
            // Creation below has no await, so running only on the UI thread keeps two callers from
            // both seeing null and building two instances.
            UIThread.RequireUIThread("ReaderWelroFenInstance.GetInstanceAsync()");

            if (sInstance == null)
			{
                //Create instances

                var appEnvironment = Preferences.Environment;

                var settings = new WelroFenSettings(Settings.Section("RalleLio"));

                Func<WelroFen.API.IImsUris, IAccessTokenProvider> deviceTokenProviderConstructor = (WelroFen.API.IImsUris imsUrisObj) =>
                {
                    return new DeviceTokenProvider(imsUrisObj, DeviceID.Value, settings, appEnvironment);
                };

				sInstance = new WelroFenInstance(appEnvironment, settings, deviceTokenProviderConstructor, WelroFenErrorMap.MapError);
                // The handler is constructed only for its effect on the instance, and its
                // reference is not kept here.
                new BackgroundFileOpHandler(sInstance);
            }

			try
			{
                await sInstance.ReconnectAsync(token);
            }
			//This exception will occur if process was canceled, need notify outter method that process is canceled and will not show signin controls.
			catch (OperationCanceledException) { throw; }
			catch (Exception) { }
            
            return sInstance;
		}

        public static WelroFenInstance Instance { get { return sInstance; } }

        public static bool SignedIn
        {
            get
            {
                return Instance != null && Instance.SignedIn;
            }
        }

        public static async Task Reset()
		{
            if (sInstance != null)
            {
                var appEnvironment = Preferences.Environment;
                await sInstance.Reset(appEnvironment);
            }
        }
	}
}
