/*
 * Each of the five data properties is a CachedAsyncProperty built from three parts: a server call
 * made through the invoker, and a load method and a save method of the persistent settings. The
 * public getters read the held value, while the FromServerOnce methods and the two permission
 * checks go through the property's initializer. The two conversion calls skip the properties and
 * go straight to the invoker. SignOut rebuilds all five properties, so the objects that held
 * earlier fetches are replaced.
 */
using System.Threading;
using System.Threading.Tasks;
using Adobe.Utils.Async;
using WelroFen.Instance;
using WelroFen.Session;

namespace CPDF
{
    /// <summary>
    /// The signed-in user's conversion service: runs conversions and keeps the user info,
    /// entitlement, formats and locales, each fetched from the server once per session and stored
    /// in the settings so the last known value is at hand before that fetch finishes.
    /// </summary>
    public class CPDFSession
    {
        /// <summary>
        /// Runs every server call and hands each call the base URIs, access token, client-id header
        /// and a cancellation token.
        /// </summary>
        private readonly NetworkCallInvoker<CPDFBaseURI> mInvoker;
        private readonly WelroFenSettings mPersistentState;

        /// <summary>
        /// These are not readonly because InitProperties replaces all five, once in the constructor
        /// and again on every SignOut.
        /// </summary>
        private CachedAsyncProperty<UserInfo> mUserInfo;
        private CachedAsyncProperty<UserEntitlement> mUserEntitlement;
        private CachedAsyncProperty<CreatePDFFormats> mCreatePDFFormats;
        private CachedAsyncProperty<ExportPDFFormats> mExportPDFFormats;
        private CachedAsyncProperty<Locales> mExportPDFLocales;

        public CPDFSession(NetworkCallInvoker<CPDFBaseURI> invoker, WelroFenSettings persistentState)
        {
            mInvoker = invoker;
            mPersistentState = persistentState;
            // This must come after both assignments, because the getter and saver method groups
            // bind to mPersistentState at the moment the delegates are made.
            InitProperties();
        }

        private void InitProperties()
        {
            // Create formats and export locales use InvokeNoSignIn; the other three, export
            // formats included, use Invoke.
            mUserInfo = new CachedAsyncProperty<UserInfo>(
                ct => mInvoker.Invoke(UserInfoAPI.GetUserInfo, ct),
                mPersistentState.GetUserInfo, mPersistentState.SaveUserInfo);
            mUserEntitlement = new CachedAsyncProperty<UserEntitlement>(
                ct => mInvoker.Invoke(UserInfoAPI.GetUserEntitlement, ct),
                mPersistentState.GetUserEntitlement, mPersistentState.SaveUserEntitlement);
            mCreatePDFFormats = new CachedAsyncProperty<CreatePDFFormats>(
                ct => mInvoker.InvokeNoSignIn(CPDFAPI.GetCreateFormats, ct),
                mPersistentState.GetCreateFormats, mPersistentState.SaveCreateFormats);
            mExportPDFFormats = new CachedAsyncProperty<ExportPDFFormats>(
                ct => mInvoker.Invoke(CPDFAPI.GetExportFormats, ct),
                mPersistentState.GetExportFormats, mPersistentState.SaveExportFormats);
            mExportPDFLocales = new CachedAsyncProperty<Locales>(
                ct => mInvoker.InvokeNoSignIn(CPDFAPI.GetExportPDFLocales, ct),
                mPersistentState.GetExportLocales, mPersistentState.SaveExportLocales);
        }

        /// <summary>
        /// The last known user info; null if it was never loaded.
        /// </summary>
        public UserInfo UserInfo
        {
            get { return mUserInfo.Value; }
        }

        public UserEntitlement UserEntitlement
        {
            get { return mUserEntitlement.Value; }
        }

        public Task<UserInfo> GetUserInfoFromServerOnceAsync(CancellationToken cancellationToken)
        {
            // IsCreatePDFAllowed and IsExportPDFAllowed call this too, so all three go through the
            // same property object.
            return mUserInfo.GetValueFromInitializerOnceAsync(cancellationToken);
        }

        public Task<UserEntitlement> GetUserEntitlementFromServerOnceAsync(CancellationToken cancellationToken)
        {
            return mUserEntitlement.GetValueFromInitializerOnceAsync(cancellationToken);
        }

        public Task<CreatePDFFormats> GetCreatePDFFormatsFromServerOnceAsync(CancellationToken cancellationToken)
        {
            return mCreatePDFFormats.GetValueFromInitializerOnceAsync(cancellationToken);
        }

        public Task<ExportPDFFormats> GetExportPDFFormatsFromServerOnceAsync(CancellationToken cancellationToken)
        {
            return mExportPDFFormats.GetValueFromInitializerOnceAsync(cancellationToken);
        }

        public Task<Locales> GetExportPDFLocalesFromServerOnceAsync(CancellationToken cancellationToken)
        {
            return mExportPDFLocales.GetValueFromInitializerOnceAsync(cancellationToken);
        }

        /// <summary>
        /// Also loads the user info, so UserInfo is set once this completes.
        /// </summary>
        public async Task<bool> IsCreatePDFAllowed(CancellationToken cancellationToken)
        {
            var userInfo = await GetUserInfoFromServerOnceAsync(cancellationToken);
            // For a reply with createpdf set to 0, this returns false; for createpdf set to 3, or
            // with no createpdf member, it returns true.
            return userInfo.ConversionLimits.IsCreatePDFAllowed;
        }

        public async Task<bool> IsExportPDFAllowed(CancellationToken cancellationToken)
        {
            var userInfo = await GetUserInfoFromServerOnceAsync(cancellationToken);
            return userInfo.ConversionLimits.IsExportPDFAllowed;
        }

        public Task<ConversionAsset> CreatePDF(string srcAssetID, string destFolderID, string destFileName,
            bool tempFile, CancellationToken cancellationToken)
        {
            // The invoker supplies the base URIs, token, client-id header and ct; only the
            // conversion arguments are captured from this call.
            return mInvoker.Invoke((baseURIs, accessToken, apiClientIdHeader, ct) =>
                CPDFAPI.CreatePDF(baseURIs, accessToken, apiClientIdHeader, srcAssetID, destFolderID, destFileName,
                    tempFile, ct), cancellationToken);
        }

        public Task<ConversionAsset> ExportFromPDF(string srcAssetID, string destFolderID, string destFileName,
            string format, string ocrLanguage, bool tempFile, CancellationToken cancellationToken)
        {
            // The format and ocrLanguage are passed on as given, with no check here against the
            // held ExportPDFFormats or Locales.
            return mInvoker.Invoke((baseURIs, accessToken, apiClientIdHeader, ct) =>
                CPDFAPI.ExportFromPDF(baseURIs, accessToken, apiClientIdHeader, srcAssetID, destFolderID, destFileName,
                    format, ocrLanguage, tempFile, ct), cancellationToken);
        }

        /// <summary>
        /// Drops the values held in memory; the stored ones are cleared with the other settings.
        /// </summary>
        public void SignOut()
        {
            // The next FromServerOnce call on any property then runs against a new property object
            // rather than one that already served a fetch.
            InitProperties();
        }
    }
}
