/*
 * Persists account state in a supplied settings dictionary under fixed keys. The access ticket is
 * stored encrypted and asynchronously. User info, entitlement, create formats and export locales
 * are stored serialized, and export formats are stored as a string-to-string composite. Each Get
 * reads its key back with the method that matches its Save, so a value must be saved and read
 * through the same pair. ClearSettings saves null over the ticket, user info, entitlement and both
 * format lists.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Adobe.Utils.Serialization;
using CPDF;
using WelroFen.API;


namespace WelroFen.Instance
{
    public class WelroFenSettings
    {
        private readonly IDictionary<string, object> mAppSettings;

        private const string ACCESS_TICKET = "AccessTicket";

        private const string USER_INFO = "UserInfo";
        private const string USER_ENTITLEMENT = "UserEntitlement";
        private const string CREATE_FORMATS = "CreateFormats";
        private const string EXPORT_FORMATS = "ExportFormats";
        private const string EXPORT_LOCALES = "ExportLocales";

        internal WelroFenSettings(IDictionary<string, object> appSettings)
        {
            mAppSettings = appSettings;
        }

        public void ClearSettings()
        {
            ClearAccessTicket();
            SaveUserInfo(null);
            SaveUserEntitlement(null);            
            SaveCreateFormats(null);
            SaveExportFormats(null);
        }

        public Task SaveAccessTicketAsync(AccessTicket ticket)
        {
            return mAppSettings.SaveEncyptedAsync(ACCESS_TICKET, ticket);
        }

        public Task<AccessTicket> GetAccessTicketAsync()
        {
            return mAppSettings.GetEncyptedAsync<AccessTicket>(ACCESS_TICKET);
        }

        public bool HasAccessTicket()
        {
            return mAppSettings.ContainsKey(ACCESS_TICKET);
        }

        public void ClearAccessTicket()
        {
            // The save task is started but not awaited, so this returns before the ticket is
            // overwritten, and any failure in the save is not observed here.
            var dummy = SaveAccessTicketAsync(null);
        }

        public void SaveUserInfo(UserInfo userInfo)
        {
            mAppSettings.SaveSerialized(USER_INFO, userInfo);
        }

        public UserInfo GetUserInfo()
        {
            return mAppSettings.GetSerialized<UserInfo>(USER_INFO);
        }

        public void SaveUserEntitlement(UserEntitlement userEntitlement)
        {
            mAppSettings.SaveSerialized(USER_ENTITLEMENT, userEntitlement);
        }

        public UserEntitlement GetUserEntitlement()
        {
            return mAppSettings.GetSerialized<UserEntitlement>(USER_ENTITLEMENT);
        }

        public void SaveCreateFormats(CreatePDFFormats formats)
        {
            mAppSettings.SaveSerialized(CREATE_FORMATS, formats);
        }

        public CreatePDFFormats GetCreateFormats()
        {
            return mAppSettings.GetSerialized<CreatePDFFormats>(CREATE_FORMATS);
        }

        public void SaveExportFormats(ExportPDFFormats formats)
        {
            // Only the format map is stored, and a null formats object stores a null map.
            var map = formats != null ? formats.Map : null;
            mAppSettings.SaveDictAsComposite(EXPORT_FORMATS, map);
        }

        public ExportPDFFormats GetExportFormats()
        {
            // A new wrapper is returned even when nothing is stored, wrapping whatever dictionary
            // the composite read yields.
            return new ExportPDFFormats(mAppSettings.GetDictAsComposite<IDictionary<string, string>>(EXPORT_FORMATS));
        }

        public void SaveExportLocales(Locales locales)
        {
            mAppSettings.SaveSerialized(EXPORT_LOCALES, locales);
        }

        public Locales GetExportLocales()
        {
            return mAppSettings.GetSerialized<Locales>(EXPORT_LOCALES);
        }


    }
}
