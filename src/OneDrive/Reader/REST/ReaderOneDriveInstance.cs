/*
 * Holds the one OneDriveInstance the reader shares, built on first request from
 * ReaderOneDriveParams, the "OneDrive" settings section and OneDriveErrorMap.MapError. Each
 * GetInstanceAsync call reconnects it before returning it. Instance and SignedIn only read the
 * field, so they report null or signed out until GetInstanceAsync has run once.
 */
using JalvoZa.Util;
using Adobe.Utils;
using OneDrive.Instance;
using OneDrive.Instance.REST;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace OneDrive.Reader.REST
{
    static class ReaderOneDriveInstance
    {
        private static OneDriveInstance sInstance;

        public static async Task<OneDriveInstance> GetInstanceAsync(CancellationToken cancellationToken)
        {
            // The lazy creation below takes no lock, so it depends on every caller being on the UI
            // thread.
            UIThread.RequireUIThread("ReaderOneDriveInstance.GetInstanceAsync()");

            if (sInstance == null)
            {
                sInstance = new OneDriveInstance(
                    new ReaderOneDriveParams(),
                    Settings.Section("OneDrive"),
                    OneDriveErrorMap.MapError);
            }

            try
            {
                await sInstance.ReconnectAsync(cancellationToken);
            }
            // Throw out cancellation exceptions that occur when closing the application
            catch (OperationCanceledException)
            {
                 throw;
            }
            catch (Exception)
            {
                // We've already caught and handled this error in the
                // network invoker, ignore it.
            }

            // The instance is returned even when the reconnect failed, so callers can receive one
            // that is not signed in.
            return sInstance;
        }

        public static OneDriveInstance Instance => sInstance;

        public static bool SignedIn => Instance != null && Instance.SignedIn;
    }
}
