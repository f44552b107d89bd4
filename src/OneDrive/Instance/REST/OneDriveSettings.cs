/*
 * Keeps the Live tokens in a dictionary the caller supplies, under one fixed key. Saving and
 * reading go through the encrypted helpers, while the presence check and clearing work directly on
 * that key.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Adobe.Utils.Serialization;
using OneDrive.API.REST;

namespace OneDrive.Instance.REST
{
    internal class OneDriveSettings
    {
        private IDictionary<string, object> mPersistentState;

        public OneDriveSettings(IDictionary<string, object> persistentState)
        {
            mPersistentState = persistentState;
        }

        public void ClearSettings()
        {
            this.ClearLiveTokens();
        }

        public Task<LiveTokens> GetLiveTokensAsync()
        {
            return mPersistentState.GetEncyptedAsync<LiveTokens>(LIVE_TOKENS);
        }

        public Task SetLiveTokensAsync(LiveTokens liveTokens)
        {
            return mPersistentState.SaveEncyptedAsync(LIVE_TOKENS, liveTokens);
        }
        public bool HasLiveTokens()
        {
            // Looks only at the key and does not read or decrypt the stored value.
            return mPersistentState.ContainsKey(LIVE_TOKENS);
        }

        public void ClearLiveTokens()
        {
            mPersistentState.Remove(LIVE_TOKENS);
        }

        private const string LIVE_TOKENS = "LiveTokens";
    }
}
