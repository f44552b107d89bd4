/*
 * Maps each UI string to a static read-only property whose getter passes a fixed key literal to
 * GetString. GetString forwards the key to StringGetter.Instance.Get and returns the result
 * unchanged. The class keeps no state, so every read calls Get again, and the text follows
 * whatever StringGetter returns at that moment. Validate runs only in builds compiled with DEBUG.
 * It reads every static property by reflection in name order and throws InvalidOperationException
 * naming the first property whose value is null. A new property therefore needs a literal that
 * resolves, or Validate fails on it.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using Windows.Globalization;

namespace JalvoZa
{
    /// <summary>
    /// Sealed, and holds no instance data. Apart from the constructors, its public surface is the
    /// static, getter-only string properties below, so callers read them through the type name and
    /// cannot assign them.
    /// </summary>
    public sealed class LocalizedStrings
    {
        /// <summary>
        /// Public parameterless constructor with an empty body. Creating an instance sets nothing
        /// up, because the class declares no instance fields.
        /// </summary>
        public LocalizedStrings() {
        }

        /// <summary>
        /// Empty static constructor. There are no static fields to initialise before the first
        /// property read.
        /// </summary>
        static LocalizedStrings() {
        }

        /// <summary>
        /// Every property below does its lookup through here. CallerMemberName supplies the
        /// caller's member name only when the argument is left out. Each getter here passes its key
        /// explicitly, so renaming a property leaves its lookup on the old key until the literal is
        /// edited as well.
        /// </summary>
        static string GetString([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // Returns StringGetter.Instance.Get's result as is, with no fallback, trimming or
            // caching in this class. Instance is read again on every call. Validate treats a null
            // coming back along this path as a missing string.
            return StringGetter.Instance.Get(propertyName);
        }
        /// <summary>
        /// Conditional("DEBUG") removes every call to this method, arguments included, from builds
        /// compiled without the DEBUG symbol. Release builds therefore never run the reflection
        /// walk or its checks.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        static void Validate() {
            // Looks only at properties declared on this type, sorted by name. When several keys
            // are missing, the exception always names the alphabetically first one instead of
            // whichever one reflection happens to return first.
            foreach (var prop in typeof(LocalizedStrings).GetTypeInfo().DeclaredProperties.OrderBy(p => p.Name))
            {
                // Instance properties are skipped. Every property declared here is static, so all
                // of them get checked. The test reads GetMethod, so each declared property needs a
                // getter for this line to work.
                if (prop.GetMethod.IsStatic)
                {
                    var name = prop.Name;
                    // GetValue with a null target runs the static getter, which performs the real
                    // lookup through GetString. An exception raised inside that lookup reaches the
                    // caller wrapped in TargetInvocationException, not as its original type.
                    var val = (string)prop.GetValue(null);
                    // Only null counts as missing, so an empty string passes. The message is just
                    // the property name: a null for IDS_OK_STR throws InvalidOperationException
                    // with message "IDS_OK_STR", and the loop stops at that first failure.
                    if (val == null)
                        throw new InvalidOperationException(name);
                }
            }
        }
        /// <summary>
        /// Template for every getter that follows: the literal is character-for-character the
        /// property name. The resource must exist under exactly that spelling, and a null result
        /// makes Validate throw with this name in DEBUG builds.
        /// </summary>
        public static string IDS_PROVIDER_READ_PERMISSION_LABEL
        {
            get
            {
                return GetString("IDS_PROVIDER_READ_PERMISSION_LABEL");
            }
        }
        /// <summary>
        /// The _DESC key and the _LABEL key above are two independent entries. Each must resolve on
        /// its own, and changing one resource entry leaves the other property's text untouched.
        /// </summary>
        public static string IDS_PROVIDER_READ_PERMISSION_DESC
        {
            get
            {
                return GetString("IDS_PROVIDER_READ_PERMISSION_DESC");
            }
        }
        public static string IDS_PROVIDER_WRITE_PERMISSION_LABEL
        {
            get
            {
                return GetString("IDS_PROVIDER_WRITE_PERMISSION_LABEL");
            }
        }
        public static string IDS_PROVIDER_WRITE_PERMISSION_DESC
        {
            get
            {
                return GetString("IDS_PROVIDER_WRITE_PERMISSION_DESC");
            }
        }
        /// <summary>
        /// Each read of this property calls GetString again and stores nothing here. Two reads can
        /// return different text if StringGetter's result changes between them.
        /// </summary>
        public static string IDS_SELECT_FILE
        {
            get
            {
                return GetString("IDS_SELECT_FILE");
            }
        }
        public static string IDS_COPYRIGHT_TEXT
        {
            get
            {
                return GetString("IDS_COPYRIGHT_TEXT");
            }
        }
        public static string IDS_TERMS_OF_USE_TEXT
        {
            get
            {
                return GetString("IDS_TERMS_OF_USE_TEXT");
            }
        }
        public static string IDS_ADOBE_PRIVACY_POLICY
        {
            get
            {
                return GetString("IDS_ADOBE_PRIVACY_POLICY");
            }
        }
        public static string IDS_ADOBE_PRIVACY_POLICY_TITLE
        {
            get
            {
                return GetString("IDS_ADOBE_PRIVACY_POLICY_TITLE");
            }
        }
        /// <summary>
        /// A URL-named key gets no special handling. The getter returns the looked-up text as a
        /// plain string and neither parses nor checks it as a URI, so a malformed value surfaces
        /// only where a caller uses it.
        /// </summary>
        public static string IDS_ADOBE_PRIVACY_POLICY_URL
        {
            get
            {
                return GetString("IDS_ADOBE_PRIVACY_POLICY_URL");
            }
        }
        /// <summary>
        /// Version text comes from the same string lookup as every other entry, not from assembly
        /// metadata. It changes only when the looked-up value changes.
        /// </summary>
        public static string IDS_VERSION_STRING
        {
            get
            {
                return GetString("IDS_VERSION_STRING");
            }
        }
        /// <summary>
        /// Like the version entry, the build number is whatever text the lookup returns. Nothing
        /// here reads, parses or formats a number.
        /// </summary>
        public static string IDS_BUILD_NUM_STR
        {
            get
            {
                return GetString("IDS_BUILD_NUM_STR");
            }
        }
        /// <summary>
        /// The app name is looked up on every read like the rest. A caller that keeps the returned
        /// string will not see a later change in StringGetter's result.
        /// </summary>
        public static string IDS_APP_NAME
        {
            get
            {
                return GetString("IDS_APP_NAME");
            }
        }
        public static string IDS_APP_DESCRIPTION_TABLETS
        {
            get
            {
                return GetString("IDS_APP_DESCRIPTION_TABLETS");
            }
        }
        public static string IDS_OPEN_STR
        {
            get
            {
                return GetString("IDS_OPEN_STR");
            }
        }
        /// <summary>
        /// IDS_ABOUT_STR and IDS_ABOUT_ONLY_STR below are separate keys with separate lookups.
        /// Similar names share a value only if both entries happen to hold the same text.
        /// </summary>
        public static string IDS_ABOUT_STR
        {
            get
            {
                return GetString("IDS_ABOUT_STR");
            }
        }
        public static string IDS_ABOUT_ONLY_STR
        {
            get
            {
                return GetString("IDS_ABOUT_ONLY_STR");
            }
        }
        public static string IDS_SETTINGS_STR
        {
            get
            {
                return GetString("IDS_SETTINGS_STR");
            }
        }
        public static string IDS_OPTIONS_STR
        {
            get
            {
                return GetString("IDS_OPTIONS_STR");
            }
        }
        public static string IDS_CONVERT_STR
        {
            get
            {
                return GetString("IDS_CONVERT_STR");
            }
        }
        public static string IDS_APPLY_STR
        {
            get
            {
                return GetString("IDS_APPLY_STR");
            }
        }
        public static string IDS_OK_STR
        {
            get
            {
                return GetString("IDS_OK_STR");
            }
        }
        /// <summary>
        /// Shared-text key, fetched through the same GetString path. Its literal must stay in step
        /// with the property name or lookups go to a different key.
        /// </summary>
        public static string IDS_SHARED_STR
        {
            get
            {
                return GetString("IDS_SHARED_STR");
            }
        }
        /// <summary>
        /// Empty-state keys such as this one must still return non-null text. Validate in DEBUG
        /// builds rejects null even for messages shown only in rare cases.
        /// </summary>
        public static string IDS_NO_RECENT_FILES_STR
        {
            get
            {
                return GetString("IDS_NO_RECENT_FILES_STR");
            }
        }
        public static string IDS_NO_PDF_DOCS_STR
        {
            get
            {
                return GetString("IDS_NO_PDF_DOCS_STR");
            }
        }
        public static string IDS_NO_PDF_FILES_STR
        {
            get
            {
                return GetString("IDS_NO_PDF_FILES_STR");
            }
        }
        public static string IDS_CLEAR_RECENT_FILES_STR
        {
            get
            {
                return GetString("IDS_CLEAR_RECENT_FILES_STR");
            }
        }
        /// <summary>
        /// Error-message keys are fetched in exactly the same way as labels. This class does not
        /// distinguish error text from any other string.
        /// </summary>
        public static string IDS_ERR_SHARE_ERROR
        {
            get
            {
                return GetString("IDS_ERR_SHARE_ERROR");
            }
        }
        public static string IDS_ERR_SHARE_TRYAGAIN
        {
            get
            {
                return GetString("IDS_ERR_SHARE_TRYAGAIN");
            }
        }
        /// <summary>
        /// The literal carries the whole key, suffix included. IDS_ENTER_PASSWD_STR and
        /// IDS_ENTER_PASSWD_FOLLOWING_DOC_STR below are looked up independently.
        /// </summary>
        public static string IDS_ENTER_PASSWD_STR
        {
            get
            {
                return GetString("IDS_ENTER_PASSWD_STR");
            }
        }
        public static string IDS_ENTER_PASSWD_FOLLOWING_DOC_STR
        {
            get
            {
                return GetString("IDS_ENTER_PASSWD_FOLLOWING_DOC_STR");
            }
        }
        /// <summary>
        /// Hint text is returned as plain text. Placing it in an edit box is up to the caller,
        /// since the getter only returns the string.
        /// </summary>
        public static string IDS_FIND_EDIT_BOX_HINT_TEXT_STR
        {
            get
            {
                return GetString("IDS_FIND_EDIT_BOX_HINT_TEXT_STR");
            }
        }
        public static string IDS_NO_RESULT
        {
            get
            {
                return GetString("IDS_NO_RESULT");
            }
        }
        /// <summary>
        /// Key spelled exactly as the property. A resource entry under any other spelling would
        /// leave this lookup without a match.
        /// </summary>
        public static string IDS_NO_SDCARD_MODIFICATION_STR
        {
            get
            {
                return GetString("IDS_NO_SDCARD_MODIFICATION_STR");
            }
        }
        public static string IDS_READONLY_MODIFICATION_STR
        {
            get
            {
                return GetString("IDS_READONLY_MODIFICATION_STR");
            }
        }
        public static string IDS_READONLY_TITLE_STR
        {
            get
            {
                return GetString("IDS_READONLY_TITLE_STR");
            }
        }
        public static string IDS_READONLY_OK_STR
        {
            get
            {
                return GetString("IDS_READONLY_OK_STR");
            }
        }
        public static string IDS_READONLY_CANCEL_STR
        {
            get
            {
                return GetString("IDS_READONLY_CANCEL_STR");
            }
        }
        /// <summary>
        /// Command-label keys follow the _COMMAND_LABEL naming but go through the same single
        /// lookup. The suffix has no meaning to this class.
        /// </summary>
        public static string IDS_DOCMODES_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_DOCMODES_COMMAND_LABEL");
            }
        }
        public static string IDS_VIEWMODES_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_VIEWMODES_COMMAND_LABEL");
            }
        }
        public static string IDS_FITTOSCREEN_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_FITTOSCREEN_COMMAND_LABEL");
            }
        }
        public static string IDS_TWOPAGES_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_TWOPAGES_COMMAND_LABEL");
            }
        }
        /// <summary>
        /// Long composite keys are matched as one literal. The cover-page variant does not fall
        /// back to IDS_TWOPAGES_COMMAND_LABEL when its own entry is missing.
        /// </summary>
        public static string IDS_TWOPAGES_COVER_PAGE_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_TWOPAGES_COVER_PAGE_COMMAND_LABEL");
            }
        }
        public static string IDS_CONTINUOUSSCROLL_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_CONTINUOUSSCROLL_COMMAND_LABEL");
            }
        }
        public static string IDS_TEXTREFLOW_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_TEXTREFLOW_COMMAND_LABEL");
            }
        }
        public static string IDS_SHARE_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_SHARE_COMMAND_LABEL");
            }
        }
        /// <summary>
        /// The getter returns whatever text the lookup yields for this key. Sending or composing
        /// mail is outside this class.
        /// </summary>
        public static string IDS_EMAILFILE_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_EMAILFILE_COMMAND_LABEL");
            }
        }
        public static string IDS_EMAILING_STR
        {
            get
            {
                return GetString("IDS_EMAILING_STR");
            }
        }
        public static string IDS_OPEN_IN_STR
        {
            get
            {
                return GetString("IDS_OPEN_IN_STR");
            }
        }
        public static string IDS_SAVEACOPY_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_SAVEACOPY_COMMAND_LABEL");
            }
        }
        public static string IDS_PRINTDOCUMENT_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_PRINTDOCUMENT_COMMAND_LABEL");
            }
        }
        /// <summary>
        /// Prefixes such as ADC are part of the literal as written. The class attaches no meaning
        /// to them.
        /// </summary>
        public static string IDS_ADC_SHARE_CONFIRMATION_STR
        {
            get
            {
                return GetString("IDS_ADC_SHARE_CONFIRMATION_STR");
            }
        }
        public static string IDS_SHARING_STR
        {
            get
            {
                return GetString("IDS_SHARING_STR");
            }
        }
        /// <summary>
        /// Part of a run of share-related keys. Each is an independent lookup, and Validate in
        /// DEBUG builds checks every one of them.
        /// </summary>
        public static string IDS_ERROR_SHARING_CLOUD_DOC
        {
            get
            {
                return GetString("IDS_ERROR_SHARING_CLOUD_DOC");
            }
        }
        public static string IDS_CLOUD_SHARING_WARNING_MSG
        {
            get
            {
                return GetString("IDS_CLOUD_SHARING_WARNING_MSG");
            }
        }
        public static string IDS_SHARE_STR
        {
            get
            {
                return GetString("IDS_SHARE_STR");
            }
        }
        public static string IDS_SHARE_LINK_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_SHARE_LINK_COMMAND_LABEL");
            }
        }
        public static string IDS_SHARE_APP_CHOOSER_TITLE
        {
            get
            {
                return GetString("IDS_SHARE_APP_CHOOSER_TITLE");
            }
        }
        public static string IDS_CLOUD_SHARE_DESCRIPTION_HEADING
        {
            get
            {
                return GetString("IDS_CLOUD_SHARE_DESCRIPTION_HEADING");
            }
        }
        public static string IDS_CLOUD_SHARE_DESCRIPTION_TEXT
        {
            get
            {
                return GetString("IDS_CLOUD_SHARE_DESCRIPTION_TEXT");
            }
        }
        /// <summary>
        /// Even very long keys like this one must match the resource name exactly. Validate reports
        /// a mismatch by this property name.
        /// </summary>
        public static string IDS_CLOUD_MAKE_PUBLIC_CHECK_BOX_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_CLOUD_MAKE_PUBLIC_CHECK_BOX_ACCESSIBILITY_LABEL");
            }
        }
        public static string IDS_COPY_LINK_STR
        {
            get
            {
                return GetString("IDS_COPY_LINK_STR");
            }
        }
        public static string IDS_SEND_LINK_STR
        {
            get
            {
                return GetString("IDS_SEND_LINK_STR");
            }
        }
        /// <summary>
        /// Header text is returned unformatted. Any case change or trimming would have to happen in
        /// the caller.
        /// </summary>
        public static string IDS_CLOUD_SHARE_OPTIONS_LIST_HEADER_LABEL
        {
            get
            {
                return GetString("IDS_CLOUD_SHARE_OPTIONS_LIST_HEADER_LABEL");
            }
        }
        public static string IDS_EMAIL_LINK_STR
        {
            get
            {
                return GetString("IDS_EMAIL_LINK_STR");
            }
        }
        public static string IDS_LINK_COPIED_TO_CLIPBOARD_STR
        {
            get
            {
                return GetString("IDS_LINK_COPIED_TO_CLIPBOARD_STR");
            }
        }
        /// <summary>
        /// Subject and body come from two separate keys. Any placeholders inside them are left for
        /// the caller to fill, because the getter does no substitution.
        /// </summary>
        public static string IDS_CLOUD_LINK_SHARE_EMAIL_SUBJECT
        {
            get
            {
                return GetString("IDS_CLOUD_LINK_SHARE_EMAIL_SUBJECT");
            }
        }
        public static string IDS_CLOUD_LINK_SHARE_EMAIL_BODY
        {
            get
            {
                return GetString("IDS_CLOUD_LINK_SHARE_EMAIL_BODY");
            }
        }
        /// <summary>
        /// Specific failure keys like this one and the generic IDS_SHARE_LINK_UNKNOWN_ERROR below
        /// do not fall back to each other. Choosing which one to show is the caller's job.
        /// </summary>
        public static string IDS_SHARE_LINK_FAILED_FILE_NOT_FOUND
        {
            get
            {
                return GetString("IDS_SHARE_LINK_FAILED_FILE_NOT_FOUND");
            }
        }
        public static string IDS_SHARE_LINK_UNKNOWN_ERROR
        {
            get
            {
                return GetString("IDS_SHARE_LINK_UNKNOWN_ERROR");
            }
        }
        public static string IDS_SHARE_LINK_NOT_ALLOWED_ERROR
        {
            get
            {
                return GetString("IDS_SHARE_LINK_NOT_ALLOWED_ERROR");
            }
        }
        /// <summary>
        /// Command labels for related features are separate entries. Adding a new feature label
        /// means adding a property and a matching resource key together.
        /// </summary>
        public static string IDS_EXPORTPDF_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_EXPORTPDF_COMMAND_LABEL");
            }
        }
        public static string IDS_CREATEPDF_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_CREATEPDF_COMMAND_LABEL");
            }
        }
        /// <summary>
        /// IDS_CONVERT_COMMAND_LABEL and IDS_CONVERT_STR above are distinct keys. Neither getter
        /// reads the other's value.
        /// </summary>
        public static string IDS_CONVERT_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_CONVERT_COMMAND_LABEL");
            }
        }
        public static string IDS_FIND_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_FIND_COMMAND_LABEL");
            }
        }
        /// <summary>
        /// Progress text is fetched once per read. The class keeps no progress state and changes
        /// nothing about the text.
        /// </summary>
        public static string IDS_FIND_PROGRESS_STR
        {
            get
            {
                return GetString("IDS_FIND_PROGRESS_STR");
            }
        }
        public static string IDS_FIND_NO_MATCH_FOUND_STR
        {
            get
            {
                return GetString("IDS_FIND_NO_MATCH_FOUND_STR");
            }
        }
        public static string IDS_FIND_NO_RESULTS_FOUND_STR
        {
            get
            {
                return GetString("IDS_FIND_NO_RESULTS_FOUND_STR");
            }
        }
        public static string IDS_FIND_CANCEL_STR
        {
            get
            {
                return GetString("IDS_FIND_CANCEL_STR");
            }
        }
        /// <summary>
        /// IDS_DONE_BUTTON and IDS_DONE_STR further down are separate lookups, so both must exist
        /// for Validate to pass.
        /// </summary>
        public static string IDS_DONE_BUTTON
        {
            get
            {
                return GetString("IDS_DONE_BUTTON");
            }
        }
        /// <summary>
        /// The file-type label comes from the string lookup rather than from a constant in code.
        /// </summary>
        public static string IDS_PDF_FILE_TYPE_STR
        {
            get
            {
                return GetString("IDS_PDF_FILE_TYPE_STR");
            }
        }
        /// <summary>
        /// The extension text is also looked up, not hard-coded. Code that compares file names
        /// against it depends on what the resource holds.
        /// </summary>
        public static string IDS_PDF_EXT_STR
        {
            get
            {
                return GetString("IDS_PDF_EXT_STR");
            }
        }
        public static string IDS_RECENT_FILES_HEADING_STR
        {
            get
            {
                return GetString("IDS_RECENT_FILES_HEADING_STR");
            }
        }
        /// <summary>
        /// IDS_RECENTS_HEADING_STR, IDS_RECENT_FILES_HEADING_STR and the platform-suffixed variant
        /// below are all separate entries.
        /// </summary>
        public static string IDS_RECENTS_HEADING_STR
        {
            get
            {
                return GetString("IDS_RECENTS_HEADING_STR");
            }
        }
        /// <summary>
        /// A platform-suffixed key is fetched here like any other. This class does not filter keys
        /// by platform, so the entry must still resolve for Validate.
        /// </summary>
        public static string IDS_RECENTS_HEADING_ANDROID_STR
        {
            get
            {
                return GetString("IDS_RECENTS_HEADING_ANDROID_STR");
            }
        }
        public static string IDS_LOCAL_LABEL
        {
            get
            {
                return GetString("IDS_LOCAL_LABEL");
            }
        }
        public static string IDS_DOCUMENTS_LABEL
        {
            get
            {
                return GetString("IDS_DOCUMENTS_LABEL");
            }
        }
        public static string IDS_DOCUMENTS_LABEL_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_DOCUMENTS_LABEL_ACCESSIBILITY_LABEL");
            }
        }
        /// <summary>
        /// Looked up under its literal exactly as written. The class gives the name no other
        /// meaning.
        /// </summary>
        public static string IDS_WELROFEN_LABEL
        {
            get
            {
                return GetString("IDS_WELROFEN_LABEL");
            }
        }
        public static string IDS_DOCUMENT_CLOUD_SHORT_LABEL
        {
            get
            {
                return GetString("IDS_DOCUMENT_CLOUD_SHORT_LABEL");
            }
        }
        /// <summary>
        /// Outbox label key. It comes through the shared lookup like its neighbours and has no
        /// special rules.
        /// </summary>
        public static string IDS_OUTBOX_LABEL
        {
            get
            {
                return GetString("IDS_OUTBOX_LABEL");
            }
        }
        public static string IDS_RENAME_STR
        {
            get
            {
                return GetString("IDS_RENAME_STR");
            }
        }
        public static string IDS_DUPLICATE_STR
        {
            get
            {
                return GetString("IDS_DUPLICATE_STR");
            }
        }
        public static string IDS_COPY_STR
        {
            get
            {
                return GetString("IDS_COPY_STR");
            }
        }
        public static string IDS_PASTE_STR
        {
            get
            {
                return GetString("IDS_PASTE_STR");
            }
        }
        public static string IDS_EXTRACT_STR
        {
            get
            {
                return GetString("IDS_EXTRACT_STR");
            }
        }
        public static string IDS_ROTATE_STR
        {
            get
            {
                return GetString("IDS_ROTATE_STR");
            }
        }
        public static string IDS_DELETE_STR
        {
            get
            {
                return GetString("IDS_DELETE_STR");
            }
        }
        /// <summary>
        /// Accessibility variants sit beside their plain counterparts, such as IDS_DELETE_STR
        /// above, as separate keys. Screen-reader text is never derived from the visible label.
        /// </summary>
        public static string IDS_DELETE_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_DELETE_ACCESSIBILITY_STR");
            }
        }
        public static string IDS_COLOR_STR
        {
            get
            {
                return GetString("IDS_COLOR_STR");
            }
        }
        public static string IDS_OPACITY_STR
        {
            get
            {
                return GetString("IDS_OPACITY_STR");
            }
        }
        public static string IDS_DONE_STR
        {
            get
            {
                return GetString("IDS_DONE_STR");
            }
        }
        /// <summary>
        /// Getter written with the brace on the same line. The layout does not change behaviour: it
        /// still passes the literal through GetString.
        /// </summary>
        public static string IDS_EDIT_STR
        {
            get {
                return GetString("IDS_EDIT_STR");
            }
        }
        public static string IDS_MANAGE_STR
        {
            get {
                return GetString("IDS_MANAGE_STR");
            }
        }
        public static string IDS_CANCEL_STR
        {
            get
            {
                return GetString("IDS_CANCEL_STR");
            }
        }
        /// <summary>
        /// The accessibility form of the cancel text, kept apart from IDS_CANCEL_STR. Both must
        /// resolve for Validate to pass.
        /// </summary>
        public static string IDS_CANCEL_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_CANCEL_ACCESSIBILITY_STR");
            }
        }
        public static string IDS_CLOSE_STR
        {
            get
            {
                return GetString("IDS_CLOSE_STR");
            }
        }
        public static string IDS_YES_STR
        {
            get
            {
                return GetString("IDS_YES_STR");
            }
        }
        public static string IDS_NO_STR
        {
            get
            {
                return GetString("IDS_NO_STR");
            }
        }
        public static string IDS_SAVE_STR
        {
            get
            {
                return GetString("IDS_SAVE_STR");
            }
        }
        public static string IDS_SAVE_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_SAVE_ACCESSIBILITY_STR");
            }
        }
        public static string IDS_CONTINUE_STR
        {
            get
            {
                return GetString("IDS_CONTINUE_STR");
            }
        }
        /// <summary>
        /// Purchase-flow key, fetched the same way as generic labels. No store or licensing logic
        /// runs in this class.
        /// </summary>
        public static string IDS_CONTINUE_PURCHASE_STR
        {
            get
            {
                return GetString("IDS_CONTINUE_PURCHASE_STR");
            }
        }
        public static string IDS_YESTERDAY_STR
        {
            get
            {
                return GetString("IDS_YESTERDAY_STR");
            }
        }
        public static string IDS_SKIP_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_SKIP_ACCESSIBILITY_STR");
            }
        }
        /// <summary>
        /// Page-count accessibility text. Any number is inserted by the caller, because the getter
        /// returns only the raw string.
        /// </summary>
        public static string IDS_TOTAL_NUMBER_OF_PAGES_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_TOTAL_NUMBER_OF_PAGES_ACCESSIBILITY_STR");
            }
        }
        public static string IDS_CURRENT_PAGE_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_CURRENT_PAGE_ACCESSIBILITY_STR");
            }
        }
        public static string IDS_PAGE_NUMBER_OVERLAY_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_PAGE_NUMBER_OVERLAY_ACCESSIBILITY_STR");
            }
        }
        public static string IDS_SEEKBAR_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_SEEKBAR_ACCESSIBILITY_STR");
            }
        }
        public static string IDS_DONT_ALLOW_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_DONT_ALLOW_ACCESSIBILITY_STR");
            }
        }
        public static string IDS_ALLOW_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_ALLOW_ACCESSIBILITY_STR");
            }
        }
        /// <summary>
        /// Keys that read like a question or a choice are still single strings. Showing a prompt
        /// and handling the answer happen elsewhere.
        /// </summary>
        public static string IDS_OVERRIDE_FILE_STR
        {
            get
            {
                return GetString("IDS_OVERRIDE_FILE_STR");
            }
        }
        public static string IDS_COPY_FILE_STR
        {
            get
            {
                return GetString("IDS_COPY_FILE_STR");
            }
        }
        /// <summary>
        /// No IDS_ prefix, unlike most keys. The literal is passed verbatim, so the resource must
        /// also be named without the prefix.
        /// </summary>
        public static string MOVE_FILES_DIALOG_HEADER_STR
        {
            get
            {
                return GetString("MOVE_FILES_DIALOG_HEADER_STR");
            }
        }
        /// <summary>
        /// Also unprefixed; this and the previous key must be kept in the same form as the resource
        /// entries.
        /// </summary>
        public static string MOVE_FILES_BUTTON_TEXT_STR
        {
            get
            {
                return GetString("MOVE_FILES_BUTTON_TEXT_STR");
            }
        }
        public static string IDS_FILE_RENAME_ERROR_STR
        {
            get
            {
                return GetString("IDS_FILE_RENAME_ERROR_STR");
            }
        }
        public static string IDS_FILE_DELETED_STR
        {
            get
            {
                return GetString("IDS_FILE_DELETED_STR");
            }
        }
        public static string IDS_FILE_DELETE_ERROR_STR
        {
            get
            {
                return GetString("IDS_FILE_DELETE_ERROR_STR");
            }
        }
        /// <summary>
        /// Toast text is fetched like any other string. The class does not show the toast.
        /// </summary>
        public static string IDS_REFLOW_TOAST
        {
            get
            {
                return GetString("IDS_REFLOW_TOAST");
            }
        }
        public static string IDS_CANNOT_REFLOW_TOAST
        {
            get
            {
                return GetString("IDS_CANNOT_REFLOW_TOAST");
            }
        }
        public static string IDS_FILE_DELETE_SUCCESSFUL_STR
        {
            get
            {
                return GetString("IDS_FILE_DELETE_SUCCESSFUL_STR");
            }
        }
        public static string IDS_FILE_DELETE_UNSUCCESSFUL_STR
        {
            get
            {
                return GetString("IDS_FILE_DELETE_UNSUCCESSFUL_STR");
            }
        }
        public static string IDS_DOCUMENT_SAVED_STR
        {
            get
            {
                return GetString("IDS_DOCUMENT_SAVED_STR");
            }
        }
        /// <summary>
        /// Status key for saving. It only supplies text and does not take part in the save itself.
        /// </summary>
        public static string IDS_DOING_FULL_SAVE_STR
        {
            get
            {
                return GetString("IDS_DOING_FULL_SAVE_STR");
            }
        }
        public static string IDS_CREATE_FOLDER_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_CREATE_FOLDER_ACCESSIBILITY_STR");
            }
        }
        public static string IDS_MOVE_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_MOVE_ACCESSIBILITY_STR");
            }
        }
        public static string IDS_POPUP_CONTENT_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_POPUP_CONTENT_ACCESSIBILITY_STR");
            }
        }
        /// <summary>
        /// Back-button text under a feature-specific key, separate from IDS_BACK_STR and
        /// IDS_DOCUMENT_BACK_BUTTON below.
        /// </summary>
        public static string IDS_PORTFOLIO_BACK_BUTTON
        {
            get
            {
                return GetString("IDS_PORTFOLIO_BACK_BUTTON");
            }
        }
        public static string IDS_ATTACHMENTS_STR
        {
            get
            {
                return GetString("IDS_ATTACHMENTS_STR");
            }
        }
        public static string IDS_BACK_STR
        {
            get
            {
                return GetString("IDS_BACK_STR");
            }
        }
        public static string IDS_DOCUMENT_BACK_BUTTON
        {
            get
            {
                return GetString("IDS_DOCUMENT_BACK_BUTTON");
            }
        }
        public static string IDS_OPEN_FILE_BUTTON_STR
        {
            get
            {
                return GetString("IDS_OPEN_FILE_BUTTON_STR");
            }
        }
        public static string IDS_CLEAR_RECENT_FILES_BUTTON_STR
        {
            get
            {
                return GetString("IDS_CLEAR_RECENT_FILES_BUTTON_STR");
            }
        }
        /// <summary>
        /// A key whose name mentions an author still returns fixed resource text, not a user's
        /// stored name.
        /// </summary>
        public static string IDS_CREATE_NOTE_AUTHOR_STR
        {
            get
            {
                return GetString("IDS_CREATE_NOTE_AUTHOR_STR");
            }
        }
        /// <summary>
        /// Any date or size values this text describes are formatted by the caller. The getter
        /// returns only the raw resource string.
        /// </summary>
        public static string IDS_DATE_AND_SIZE_STR
        {
            get
            {
                return GetString("IDS_DATE_AND_SIZE_STR");
            }
        }
        public static string IDS_BOOKMARK_HEADING_TEXT_STR
        {
            get
            {
                return GetString("IDS_BOOKMARK_HEADING_TEXT_STR");
            }
        }
        public static string IDS_AUTHOR_BOOKMARK_HEADING_TEXT_STR
        {
            get
            {
                return GetString("IDS_AUTHOR_BOOKMARK_HEADING_TEXT_STR");
            }
        }
        /// <summary>
        /// Tab-heading keys for author and user entries are separate lookups. Each must be present
        /// for Validate to succeed.
        /// </summary>
        public static string IDS_AUTHOR_BOOKMARK_TAB_HEADING_TEXT_STR
        {
            get
            {
                return GetString("IDS_AUTHOR_BOOKMARK_TAB_HEADING_TEXT_STR");
            }
        }
        public static string IDS_USER_BOOKMARK_TAB_HEADING_TEXT_STR
        {
            get
            {
                return GetString("IDS_USER_BOOKMARK_TAB_HEADING_TEXT_STR");
            }
        }
        public static string IDS_USER_BOOKMARK_CREATED_TOAST_MESSAGE
        {
            get
            {
                return GetString("IDS_USER_BOOKMARK_CREATED_TOAST_MESSAGE");
            }
        }
        public static string IDS_USER_BOOKMARK_DELETED_TOAST_MESSAGE
        {
            get
            {
                return GetString("IDS_USER_BOOKMARK_DELETED_TOAST_MESSAGE");
            }
        }
        public static string IDS_BOOKMARK_NAME_STR
        {
            get
            {
                return GetString("IDS_BOOKMARK_NAME_STR");
            }
        }
        /// <summary>
        /// Alert text for invalid names is fetched like any label. The validation of names happens
        /// elsewhere.
        /// </summary>
        public static string IDS_INVALID_INPUT_NAME_ALERT_MESSAGE
        {
            get
            {
                return GetString("IDS_INVALID_INPUT_NAME_ALERT_MESSAGE");
            }
        }
        public static string IDS_DELETE_ALL_BOOKMARKS_WARNING_MSG
        {
            get
            {
                return GetString("IDS_DELETE_ALL_BOOKMARKS_WARNING_MSG");
            }
        }
        public static string IDS_DELETE_ALL_STR
        {
            get
            {
                return GetString("IDS_DELETE_ALL_STR");
            }
        }
        /// <summary>
        /// A template-named key is returned as raw text. Any substitution of page numbers is left
        /// to the caller.
        /// </summary>
        public static string IDS_PAGE_INDICATOR_TEMPLATE
        {
            get
            {
                return GetString("IDS_PAGE_INDICATOR_TEMPLATE");
            }
        }
        /// <summary>
        /// Thumbnail page text is returned without formatting. The page value is not known to this
        /// class.
        /// </summary>
        public static string IDS_SCRUBBER_THUMBNAIL_PAGE
        {
            get
            {
                return GetString("IDS_SCRUBBER_THUMBNAIL_PAGE");
            }
        }
        public static string IDS_PARENT_DIRECTORY_STR
        {
            get
            {
                return GetString("IDS_PARENT_DIRECTORY_STR");
            }
        }
        /// <summary>
        /// Message key returned unchanged. Detecting whether an app is available is outside this
        /// class.
        /// </summary>
        public static string IDS_NO_SUPPORTED_APP
        {
            get
            {
                return GetString("IDS_NO_SUPPORTED_APP");
            }
        }
        
        // LCRM strings (begin)
        public static string IDS_LCRM_BASIC_AUTH_DIALOG_TITLE
        {
            // First getter inside the marked block. It uses the same lookup and validation as the
            // rest, and the block markers do not change behaviour.
            get
            {
                return GetString("IDS_LCRM_BASIC_AUTH_DIALOG_TITLE");
            }
        }

        public static string IDS_LCRM_AUTH_NOTIFY_TEXT
        {
            get
            {
                return GetString("IDS_LCRM_AUTH_NOTIFY_TEXT");
            }
        }

        public static string IDS_LCRM_AUTH_LOGIN_BUTTON_LABEL
        {
            get
            {
                return GetString("IDS_LCRM_AUTH_LOGIN_BUTTON_LABEL");
            }
        }

        public static string IDS_LCRM_AUTH_CANCEL_BUTTON_LABEL
        {
            get
            {
                return GetString("IDS_LCRM_AUTH_CANCEL_BUTTON_LABEL");
            }
        }

        public static string IDS_LCRM_AUTH_USERNAME_LABEL
        {
            get
            {
                return GetString("IDS_LCRM_AUTH_USERNAME_LABEL");
            }
        }

        public static string IDS_LCRM_AUTH_PASSWORD_LABEL
        {
            get
            {
                return GetString("IDS_LCRM_AUTH_PASSWORD_LABEL");
            }
        }

        /// <summary>
        /// The privacy URL is read as an ordinary string, with no URI check. A bad value shows up
        /// only when a caller tries to use it.
        /// </summary>
        public static string IDS_LCRM_AUTH_PRIVACY_URL
        {
            get
            {
                return GetString("IDS_LCRM_AUTH_PRIVACY_URL");
            }
        }

        public static string IDS_LCRM_ANON_PRIVACY_URL
        {
            get
            {
                return GetString("IDS_LCRM_ANON_PRIVACY_URL");
            }
        }

        /// <summary>
        /// Separate notify-text keys for the anon and auth paths. Each is looked up on its own.
        /// </summary>
        public static string IDS_LCRM_ANON_NOTIFY_TEXT
        {
            get
            {
                return GetString("IDS_LCRM_ANON_NOTIFY_TEXT");
            }
        }

        public static string IDS_LCRM_ANON_PRIVACY_TEXT
        {
            get
            {
                return GetString("IDS_LCRM_ANON_PRIVACY_TEXT");
            }
        }

        public static string IDS_LCRM_ANON_OPEN_BUTTON_LABEL
        {
            get
            {
                return GetString("IDS_LCRM_ANON_OPEN_BUTTON_LABEL");
            }
        }

        public static string IDS_LCRM_ANON_CANCEL_BUTTON_LABEL
        {
            get
            {
                return GetString("IDS_LCRM_ANON_CANCEL_BUTTON_LABEL");
            }
        }

        public static string IDS_LCRM_LEARN_MORE_BACK_BUTTON_LABEL
        {
            get
            {
                return GetString("IDS_LCRM_LEARN_MORE_BACK_BUTTON_LABEL");
            }
        }

        /// <summary>
        /// Last getter before the end marker. It still follows the literal-equals-name rule.
        /// </summary>
        public static string IDS_LCRM_LEARN_MORE_PRIVACY_TEXT
        {
            get
            {
                return GetString("IDS_LCRM_LEARN_MORE_PRIVACY_TEXT");
            }
        }

        // LCRM strings (end)

        public static string IDS_PRINT_COMMAND_LABEL
        {
            // First of a run of print keys. The error, range and option texts that follow each
            // resolve independently.
            get
            {
                return GetString("IDS_PRINT_COMMAND_LABEL");
            }
        }
        public static string IDS_ERR_PRINT_TITLE
        {
            get
            {
                return GetString("IDS_ERR_PRINT_TITLE");
            }
        }
        public static string IDS_ERR_PRINT_GENERIC
        {
            get
            {
                return GetString("IDS_ERR_PRINT_GENERIC");
            }
        }
        public static string IDS_ERR_DOCUMENT_PRINTING_DISALLOWED
        {
            get
            {
                return GetString("IDS_ERR_DOCUMENT_PRINTING_DISALLOWED");
            }
        }
        public static string IDS_ERR_AIR_PRINT_FAILED
        {
            get
            {
                return GetString("IDS_ERR_AIR_PRINT_FAILED");
            }
        }
        public static string IDS_ERR_PROTECTED_DOC_PRINT_FAILED
        {
            get
            {
                return GetString("IDS_ERR_PROTECTED_DOC_PRINT_FAILED");
            }
        }
        /// <summary>
        /// Range-error text is a fixed string. Parsing or checking page ranges happens elsewhere,
        /// not in this getter.
        /// </summary>
        public static string IDS_ERR_INVALID_PAGE_RANGE
        {
            get
            {
                return GetString("IDS_ERR_INVALID_PAGE_RANGE");
            }
        }
        public static string IDS_ERR_INVALID_PAGE_NUMBER
        {
            get
            {
                return GetString("IDS_ERR_INVALID_PAGE_NUMBER");
            }
        }
        public static string IDS_ERR_INVALID_PAGES_IN_RANGE
        {
            get
            {
                return GetString("IDS_ERR_INVALID_PAGES_IN_RANGE");
            }
        }
        public static string IDS_PRINT_PAGES_HEADER
        {
            get
            {
                return GetString("IDS_PRINT_PAGES_HEADER");
            }
        }
        /// <summary>
        /// Choice labels like this one and IDS_PRINT_CURRENT_PAGE below are plain strings.
        /// Selection state is not held here.
        /// </summary>
        public static string IDS_PRINT_ALL_PAGES
        {
            get
            {
                return GetString("IDS_PRINT_ALL_PAGES");
            }
        }
        public static string IDS_PRINT_CURRENT_PAGE
        {
            get
            {
                return GetString("IDS_PRINT_CURRENT_PAGE");
            }
        }
        public static string IDS_PRINT_CUSTOM
        {
            get
            {
                return GetString("IDS_PRINT_CUSTOM");
            }
        }
        public static string IDS_PRINT_RANGE_HEADER
        {
            get
            {
                return GetString("IDS_PRINT_RANGE_HEADER");
            }
        }
        public static string IDS_PRINT_ANNOTS_HEADER
        {
            get
            {
                return GetString("IDS_PRINT_ANNOTS_HEADER");
            }
        }
        public static string IDS_PRINT_DOC_AND_ANNOTS
        {
            get
            {
                return GetString("IDS_PRINT_DOC_AND_ANNOTS");
            }
        }
        public static string IDS_PRINT_DOC_ONLY
        {
            get
            {
                return GetString("IDS_PRINT_DOC_ONLY");
            }
        }

        /// <summary>
        /// IDS_SAVE_AS_COMMAND_LABEL, IDS_APPBAR_SAVE_AS and IDS_COMMAND_SAVE_AS further down are
        /// three distinct keys.
        /// </summary>
        public static string IDS_SAVE_AS_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_SAVE_AS_COMMAND_LABEL");
            }
        }
        public static string IDS_SAVE_DIALOG_TITLE
        {
            get
            {
                return GetString("IDS_SAVE_DIALOG_TITLE");
            }
        }
        public static string IDS_SAVE_DIALOG_STR
        {
            get
            {
                return GetString("IDS_SAVE_DIALOG_STR");
            }
        }
        /// <summary>
        /// File-attribute dialog keys come in title and body pairs. Each half is looked up
        /// separately.
        /// </summary>
        public static string IDS_FILE_ATTRIB_READ_ONLY_DIALOG_TITLE
        {
            get
            {
                return GetString("IDS_FILE_ATTRIB_READ_ONLY_DIALOG_TITLE");
            }
        }
        public static string IDS_FILE_ATTRIB_READ_ONLY_POPUP_STR
        {
            get
            {
                return GetString("IDS_FILE_ATTRIB_READ_ONLY_POPUP_STR");
            }
        }
        public static string IDS_FILE_ATTRIB_TEMPORARY_DIALOG_TITLE
        {
            get
            {
                return GetString("IDS_FILE_ATTRIB_TEMPORARY_DIALOG_TITLE");
            }
        }
        public static string IDS_FILE_ATTRIB_TEMPORARY_POPUP_STR
        {
            get
            {
                return GetString("IDS_FILE_ATTRIB_TEMPORARY_POPUP_STR");
            }
        }
        /// <summary>
        /// Long message key returned as is. Line breaks or formatting inside the text come only
        /// from the resource.
        /// </summary>
        public static string IDS_FILE_ATTRIB_COMMENTS_SAVE_AS_DIALOG_STR
        {
            get
            {
                return GetString("IDS_FILE_ATTRIB_COMMENTS_SAVE_AS_DIALOG_STR");
            }
        }
        public static string IDS_DOC_PERMISSIONS_DIALOG_TITLE
        {
            get
            {
                return GetString("IDS_DOC_PERMISSIONS_DIALOG_TITLE");
            }
        }
        public static string IDS_DOC_PERMISSIONS_COMMENTS_DIALOG_STR
        {
            get
            {
                return GetString("IDS_DOC_PERMISSIONS_COMMENTS_DIALOG_STR");
            }
        }
        public static string IDS_CANNOT_MODIFY_ATTACHMENT
        {
            get
            {
                return GetString("IDS_CANNOT_MODIFY_ATTACHMENT");
            }
        }
        public static string IDS_CANNOT_EXPORT_ATTACHMENT
        {
            get
            {
                return GetString("IDS_CANNOT_EXPORT_ATTACHMENT");
            }
        }
        /// <summary>
        /// Password-related keys supply text only. Nothing here handles or stores a password.
        /// </summary>
        public static string IDS_PASSWORD_STR
        {
            get
            {
                return GetString("IDS_PASSWORD_STR");
            }
        }
        public static string IDS_PASSWORD_DIALOG_TITLE
        {
            get
            {
                return GetString("IDS_PASSWORD_DIALOG_TITLE");
            }
        }
        public static string IDS_PASSWORD_INVALID_STR
        {
            get
            {
                return GetString("IDS_PASSWORD_INVALID_STR");
            }
        }
        /// <summary>
        /// A file name that comes from the string lookup. The getter does not check that a file by
        /// this name exists.
        /// </summary>
        public static string IDS_GETTING_STARTED_FILENAME
        {
            get
            {
                return GetString("IDS_GETTING_STARTED_FILENAME");
            }
        }
        public static string IDS_USER_TO_USER_FORUM
        {
            get
            {
                return GetString("IDS_USER_TO_USER_FORUM");
            }
        }
        public static string IDS_USER_TO_USER_FORUM_BUTTON_STR
        {
            get
            {
                return GetString("IDS_USER_TO_USER_FORUM_BUTTON_STR");
            }
        }
        /// <summary>
        /// Key spelled exactly as the property, without changes. Correcting one spelling without
        /// the other would make the lookup miss.
        /// </summary>
        public static string IDS_TRY_CREAT_PDF
        {
            get
            {
                return GetString("IDS_TRY_CREAT_PDF");
            }
        }
        public static string IDS_TRY_ECHOSIGN
        {
            get
            {
                return GetString("IDS_TRY_ECHOSIGN");
            }
        }
        public static string IDS_TRY_ECHOSIGN_BUTTON_STR
        {
            get
            {
                return GetString("IDS_TRY_ECHOSIGN_BUTTON_STR");
            }
        }
        public static string IDS_PRODUCT_IMPROVEMENT_PROGRAM
        {
            get
            {
                return GetString("IDS_PRODUCT_IMPROVEMENT_PROGRAM");
            }
        }
        /// <summary>
        /// Command-label keys for colour and opacity. The numeric preset labels further down are
        /// separate entries.
        /// </summary>
        public static string IDS_COLOR_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_COLOR_COMMAND_LABEL");
            }
        }
        public static string IDS_OPACITY_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_OPACITY_COMMAND_LABEL");
            }
        }
        public static string IDS_FONT_SIZE_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_FONT_SIZE_COMMAND_LABEL");
            }
        }
        public static string IDS_THICKNESS_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_THICKNESS_COMMAND_LABEL");
            }
        }
        /// <summary>
        /// Edit and close text commands have separate keys. Neither getter is derived from the
        /// other.
        /// </summary>
        public static string IDS_EDIT_TEXT_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_EDIT_TEXT_COMMAND_LABEL");
            }
        }
        public static string IDS_CLOSE_TEXT_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_CLOSE_TEXT_COMMAND_LABEL");
            }
        }
        public static string IDS_CLOSE_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_CLOSE_ACCESSIBILITY_STR");
            }
        }
        public static string IDS_MOVE_RESIZE_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_MOVE_RESIZE_COMMAND_LABEL");
            }
        }
        public static string IDS_CLEAR_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_CLEAR_COMMAND_LABEL");
            }
        }
        public static string IDS_DELETE_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_DELETE_COMMAND_LABEL");
            }
        }
        public static string IDS_OPEN_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_OPEN_COMMAND_LABEL");
            }
        }
        public static string IDS_OPEN_NOTE_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_OPEN_NOTE_COMMAND_LABEL");
            }
        }
        public static string IDS_MOVE_NOTE_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_MOVE_NOTE_COMMAND_LABEL");
            }
        }
        /// <summary>
        /// Text returned for the sign prompt. Placing it on a page is the caller's work.
        /// </summary>
        public static string IDS_SIGN_HERE_STR
        {
            get
            {
                return GetString("IDS_SIGN_HERE_STR");
            }
        }
        public static string IDS_TOOL_NO_DOC_GUIDING_SCREEN_TITLE
        {
            get
            {
                return GetString("IDS_TOOL_NO_DOC_GUIDING_SCREEN_TITLE");
            }
        }
        public static string IDS_TOOL_PORTFOLIO_ERROR_TITLE
        {
            get
            {
                return GetString("IDS_TOOL_PORTFOLIO_ERROR_TITLE");
            }
        }
        public static string IDS_TOOL_REFLOW_ERROR_TITLE
        {
            get
            {
                return GetString("IDS_TOOL_REFLOW_ERROR_TITLE");
            }
        }
        public static string IDS_TOOL_ATTACHMENT_ERROR_TITLE
        {
            get
            {
                return GetString("IDS_TOOL_ATTACHMENT_ERROR_TITLE");
            }
        }
        public static string IDS_TOOL_SECURED_DOC_ERROR_TITLE
        {
            get
            {
                return GetString("IDS_TOOL_SECURED_DOC_ERROR_TITLE");
            }
        }
        public static string IDS_TOOL_SECURED_DOC_ERROR_DESC
        {
            get
            {
                return GetString("IDS_TOOL_SECURED_DOC_ERROR_DESC");
            }
        }
        public static string IDS_TOOL_ATTACHMENT_ERROR_DESC
        {
            get
            {
                return GetString("IDS_TOOL_ATTACHMENT_ERROR_DESC");
            }
        }
        /// <summary>
        /// Generic error text, looked up like the specific error keys. Choosing which one applies
        /// is done elsewhere.
        /// </summary>
        public static string IDS_COMMENTING_GENERIC_ERROR_STRING
        {
            get
            {
                return GetString("IDS_COMMENTING_GENERIC_ERROR_STRING");
            }
        }
        public static string IDS_EXPORTPDF_PORTFOLIO_ERROR_DESC
        {
            get
            {
                return GetString("IDS_EXPORTPDF_PORTFOLIO_ERROR_DESC");
            }
        }
        public static string IDS_UNDO_STR
        {
            get
            {
                return GetString("IDS_UNDO_STR");
            }
        }
        public static string IDS_REDO_STR
        {
            get
            {
                return GetString("IDS_REDO_STR");
            }
        }
        /// <summary>
        /// Go-to-page dialog text. The page number entered is checked elsewhere;
        /// IDS_PAGE_NUMBER_OUT_OF_RANGE below is just a string.
        /// </summary>
        public static string IDS_GOTO_DIALOG_TITLE
        {
            get
            {
                return GetString("IDS_GOTO_DIALOG_TITLE");
            }
        }
        public static string IDS_ENTER_PAGE_NUMBER_STR_HINT
        {
            get
            {
                return GetString("IDS_ENTER_PAGE_NUMBER_STR_HINT");
            }
        }
        /// <summary>
        /// Out-of-range text carries no range values of its own. Any bounds must be inserted by the
        /// caller.
        /// </summary>
        public static string IDS_PAGE_NUMBER_OUT_OF_RANGE
        {
            get
            {
                return GetString("IDS_PAGE_NUMBER_OUT_OF_RANGE");
            }
        }
        public static string IDS_OFFLINE
        {
            get
            {
                return GetString("IDS_OFFLINE");
            }
        }
        public static string IDS_DOWNLOAD_ERROR
        {
            get
            {
                return GetString("IDS_DOWNLOAD_ERROR");
            }
        }
        public static string IDS_FINISH_DOWNLOAD
        {
            get
            {
                return GetString("IDS_FINISH_DOWNLOAD");
            }
        }
        /// <summary>
        /// Low-memory message keys for download and upload are separate from this general one.
        /// </summary>
        public static string IDS_LOW_INTERNAL_MEMORY_STR
        {
            get
            {
                return GetString("IDS_LOW_INTERNAL_MEMORY_STR");
            }
        }
        public static string IDS_LOW_INTERNAL_MEMORY_DOWNLOAD_STR
        {
            get
            {
                return GetString("IDS_LOW_INTERNAL_MEMORY_DOWNLOAD_STR");
            }
        }
        public static string IDS_LOW_INTERNAL_MEMORY_UPLOAD_STR
        {
            get
            {
                return GetString("IDS_LOW_INTERNAL_MEMORY_UPLOAD_STR");
            }
        }
        public static string IDS_NETWORK_UNAVAILABLE_ERROR
        {
            get
            {
                return GetString("IDS_NETWORK_UNAVAILABLE_ERROR");
            }
        }
        /// <summary>
        /// Accessibility hint paired with the plain error key above. Both must resolve.
        /// </summary>
        public static string IDS_NETWORK_UNAVAILABLE_ERROR_ACCESSIBILITY_HINT
        {
            get
            {
                return GetString("IDS_NETWORK_UNAVAILABLE_ERROR_ACCESSIBILITY_HINT");
            }
        }
        public static string IDS_SDCARD_NOT_AVAILABLE_STR
        {
            get
            {
                return GetString("IDS_SDCARD_NOT_AVAILABLE_STR");
            }
        }
        public static string IDS_CLOUD_FINISH_DOWNLOAD
        {
            get
            {
                return GetString("IDS_CLOUD_FINISH_DOWNLOAD");
            }
        }
        public static string IDS_CLOUD_FINISH_UPDATE
        {
            get
            {
                return GetString("IDS_CLOUD_FINISH_UPDATE");
            }
        }
        
        /// <summary>
        /// Start of a long run of cloud keys. Each getter is an independent lookup, and they share
        /// only this class's single GetString path.
        /// </summary>
        public static string IDS_CLOUD_LOGIN_POPUP_CLOSE
        {
            get
            {
                return GetString("IDS_CLOUD_LOGIN_POPUP_CLOSE");
            }
        }
        public static string IDS_NETWORK_ERROR
        {
            get
            {
                return GetString("IDS_NETWORK_ERROR");
            }
        }
        public static string IDS_CLOUD_OFFLINE
        {
            get
            {
                return GetString("IDS_CLOUD_OFFLINE");
            }
        }
        public static string IDS_CLOUD_DOWNLOAD_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_DOWNLOAD_ERROR");
            }
        }
        public static string IDS_CLOUD_DOWNLOAD_ERROR_TITLE
        {
            get
            {
                return GetString("IDS_CLOUD_DOWNLOAD_ERROR_TITLE");
            }
        }
        public static string IDS_CLOUD_UPLOAD_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_UPLOAD_ERROR");
            }
        }
        public static string IDS_CLOUD_UPLOAD_ERROR_TITLE
        {
            get
            {
                return GetString("IDS_CLOUD_UPLOAD_ERROR_TITLE");
            }
        }
        /// <summary>
        /// Upload error keys are split by cause into separate entries. Deciding which cause applies
        /// happens elsewhere.
        /// </summary>
        public static string IDS_CLOUD_UPLOAD_ALREADY_UPLOADED_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_UPLOAD_ALREADY_UPLOADED_ERROR");
            }
        }
        public static string IDS_CLOUD_UPLOAD_FAILURE_TITLE
        {
            get
            {
                return GetString("IDS_CLOUD_UPLOAD_FAILURE_TITLE");
            }
        }
        public static string IDS_CLOUD_UPLOAD_TIMEOUT
        {
            get
            {
                return GetString("IDS_CLOUD_UPLOAD_TIMEOUT");
            }
        }
        public static string IDS_CLOUD_TRANSFER_ERROR_WITH_TITLE
        {
            get
            {
                return GetString("IDS_CLOUD_TRANSFER_ERROR_WITH_TITLE");
            }
        }
        /// <summary>
        /// Quota text is a plain string. Quota values, if shown, are supplied by the caller.
        /// </summary>
        public static string IDS_CLOUD_UPLOAD_QUOTA_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_UPLOAD_QUOTA_ERROR");
            }
        }
        public static string IDS_CLOUD_UPLOAD_DUPLICATE_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_UPLOAD_DUPLICATE_ERROR");
            }
        }
        public static string IDS_CLOUD_UPLOAD_FILENAME_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_UPLOAD_FILENAME_ERROR");
            }
        }
        /// <summary>
        /// Single-file and multiple-file variants are different keys. The class does not pick one
        /// by count.
        /// </summary>
        public static string IDS_CLOUD_MOVE_SINGLE_FILE_SAME_DESTINATION_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_MOVE_SINGLE_FILE_SAME_DESTINATION_ERROR");
            }
        }
        public static string IDS_CLOUD_MOVE_MULTIPLE_FILES_SAME_DESTINATION_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_MOVE_MULTIPLE_FILES_SAME_DESTINATION_ERROR");
            }
        }
        public static string IDS_CLOUD_FILE_UPDATE_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_FILE_UPDATE_ERROR");
            }
        }
        public static string IDS_CLOUD_FILE_UPDATE_ERROR_FILE_NOT_FOUND
        {
            get
            {
                return GetString("IDS_CLOUD_FILE_UPDATE_ERROR_FILE_NOT_FOUND");
            }
        }
        public static string IDS_CLOUD_FILE_UPDATING
        {
            get
            {
                return GetString("IDS_CLOUD_FILE_UPDATING");
            }
        }
        public static string IDS_CLOUD_FILE_NOT_FOUND
        {
            get
            {
                return GetString("IDS_CLOUD_FILE_NOT_FOUND");
            }
        }
        /// <summary>
        /// The FILE and FILES progress keys below differ by one letter, so editing either literal
        /// risks pointing it at the other entry.
        /// </summary>
        public static string IDS_CLOUD_FILE_DELETE_PROGRESS_STR
        {
            get
            {
                return GetString("IDS_CLOUD_FILE_DELETE_PROGRESS_STR");
            }
        }
        public static string IDS_CLOUD_FILES_DELETE_PROGRESS_STR
        {
            get
            {
                return GetString("IDS_CLOUD_FILES_DELETE_PROGRESS_STR");
            }
        }
        public static string IDS_CLOUD_FILE_RENAME_PROGRESS_STR
        {
            get
            {
                return GetString("IDS_CLOUD_FILE_RENAME_PROGRESS_STR");
            }
        }
        public static string IDS_TAP_TO_CANCEL_STR
        {
            get
            {
                return GetString("IDS_TAP_TO_CANCEL_STR");
            }
        }
        /// <summary>
        /// Rename error keys are split by file and folder. The getter does not inspect what was
        /// renamed.
        /// </summary>
        public static string IDS_CLOUD_RENAME_ERROR_FILE_NOT_FOUND
        {
            get
            {
                return GetString("IDS_CLOUD_RENAME_ERROR_FILE_NOT_FOUND");
            }
        }
        public static string IDS_CLOUD_RENAME_ERROR_DIR_NOT_FOUND
        {
            get
            {
                return GetString("IDS_CLOUD_RENAME_ERROR_DIR_NOT_FOUND");
            }
        }
        public static string IDS_CLOUD_RENAME_FILE_DUPLICATE_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_RENAME_FILE_DUPLICATE_ERROR");
            }
        }
        public static string IDS_CLOUD_RENAME_FOLDER_DUPLICATE_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_RENAME_FOLDER_DUPLICATE_ERROR");
            }
        }
        public static string IDS_CLOUD_RENAME_FILE_GENERIC_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_RENAME_FILE_GENERIC_ERROR");
            }
        }
        public static string IDS_CLOUD_RENAME_FOLDER_GENERIC_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_RENAME_FOLDER_GENERIC_ERROR");
            }
        }
        /// <summary>
        /// Illegal-name text only. The set of illegal characters is not defined in this class.
        /// </summary>
        public static string IDS_CLOUD_RENAME_ILLEGAL_NAME_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_RENAME_ILLEGAL_NAME_ERROR");
            }
        }
        public static string IDS_CLOUD_DELETE_FILES_GENERIC_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_DELETE_FILES_GENERIC_ERROR");
            }
        }
        public static string IDS_CLOUD_DELETE_FILE_GENERIC_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_DELETE_FILE_GENERIC_ERROR");
            }
        }
        public static string IDS_CLOUD_DELETE_DIR_GENERIC_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_DELETE_DIR_GENERIC_ERROR");
            }
        }
        /// <summary>
        /// Forbidden and offline variants for delete and rename follow. Each is its own key.
        /// </summary>
        public static string IDS_CLOUD_DELETE_FOLDER_FORBIDDEN
        {
            get
            {
                return GetString("IDS_CLOUD_DELETE_FOLDER_FORBIDDEN");
            }
        }
        public static string IDS_CLOUD_DELETE_FOLDER_OFFLINE
        {
            get
            {
                return GetString("IDS_CLOUD_DELETE_FOLDER_OFFLINE");
            }
        }
        public static string IDS_CLOUD_DELETE_FILE_OFFLINE
        {
            get
            {
                return GetString("IDS_CLOUD_DELETE_FILE_OFFLINE");
            }
        }
        public static string IDS_CLOUD_RENAME_FOLDER_OFFLINE
        {
            get
            {
                return GetString("IDS_CLOUD_RENAME_FOLDER_OFFLINE");
            }
        }
        public static string IDS_CLOUD_RENAME_FILE_OFFLINE
        {
            get
            {
                return GetString("IDS_CLOUD_RENAME_FILE_OFFLINE");
            }
        }
        public static string IDS_CLOUD_FOLDER_CREATE_GENERIC_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_FOLDER_CREATE_GENERIC_ERROR");
            }
        }
        public static string IDS_CLOUD_FOLDER_CREATE_PROGRESS_STR
        {
            get
            {
                return GetString("IDS_CLOUD_FOLDER_CREATE_PROGRESS_STR");
            }
        }
        /// <summary>
        /// Folder-create error keys sit alongside the progress key above, and each resolves on its
        /// own.
        /// </summary>
        public static string IDS_CLOUD_FOLDER_CREATE_ILLEGAL_NAME_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_FOLDER_CREATE_ILLEGAL_NAME_ERROR");
            }
        }
        public static string IDS_CLOUD_FOLDER_CREATE_DUPLICATE_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_FOLDER_CREATE_DUPLICATE_ERROR");
            }
        }
        public static string IDS_CLOUD_MOVE_FILES_GENERIC_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_MOVE_FILES_GENERIC_ERROR");
            }
        }
        public static string IDS_CLOUD_MOVE_FILE_GENERIC_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_MOVE_FILE_GENERIC_ERROR");
            }
        }
        public static string IDS_CLOUD_MOVE_FOLDER_GENERIC_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_MOVE_FOLDER_GENERIC_ERROR");
            }
        }
        public static string IDS_CLOUD_MOVE_FOLDER_DUPLICATE_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_MOVE_FOLDER_DUPLICATE_ERROR");
            }
        }
        public static string IDS_CLOUD_MOVE_FILE_DUPLICATE_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_MOVE_FILE_DUPLICATE_ERROR");
            }
        }
        public static string IDS_CLOUD_MOVE_FILE_NOT_FOUND_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_MOVE_FILE_NOT_FOUND_ERROR");
            }
        }
        public static string IDS_CLOUD_MOVE_FILE_FORBIDDEN_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_MOVE_FILE_FORBIDDEN_ERROR");
            }
        }
        /// <summary>
        /// Move-progress keys come in plural and singular forms. The caller chooses the form.
        /// </summary>
        public static string IDS_CLOUD_MOVE_FILES_PROGRESS_STR
        {
            get
            {
                return GetString("IDS_CLOUD_MOVE_FILES_PROGRESS_STR");
            }
        }
        public static string IDS_CLOUD_MOVE_FILE_PROGRESS_STR
        {
            get
            {
                return GetString("IDS_CLOUD_MOVE_FILE_PROGRESS_STR");
            }
        }
        /// <summary>
        /// The RFE prefix is part of the literal as written. Activation and deactivation failures
        /// have separate keys.
        /// </summary>
        public static string IDS_CLOUD_RFE_ACTIVATION_FAILED_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_RFE_ACTIVATION_FAILED_ERROR");
            }
        }
        public static string IDS_CLOUD_RFE_DEACTIVATION_FAILED_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_RFE_DEACTIVATION_FAILED_ERROR");
            }
        }
        public static string IDS_CLOUD_FILE_UPDATE_ERROR_FORBIDDEN
        {
            get
            {
                return GetString("IDS_CLOUD_FILE_UPDATE_ERROR_FORBIDDEN");
            }
        }
        public static string IDS_CLOUD_OFFLINE_DIALOG_TITLE
        {
            get
            {
                return GetString("IDS_CLOUD_OFFLINE_DIALOG_TITLE");
            }
        }
        public static string IDS_CLOUD_DOWNLOADING_STR
        {
            get
            {
                return GetString("IDS_CLOUD_DOWNLOADING_STR");
            }
        }
        /// <summary>
        /// The dotted and plain downloading keys are distinct entries. The class does not add
        /// punctuation.
        /// </summary>
        public static string IDS_CLOUD_DOWNLOADING_DOTTED_STR
        {
            get
            {
                return GetString("IDS_CLOUD_DOWNLOADING_DOTTED_STR");
            }
        }
        public static string IDS_CLOUD_LOADING_STR
        {
            get
            {
                return GetString("IDS_CLOUD_LOADING_STR");
            }
        }
        public static string IDS_CLOUD_PREPARING_TO_SAVE
        {
            get
            {
                return GetString("IDS_CLOUD_PREPARING_TO_SAVE");
            }
        }
        public static string IDS_CLOUD_UPLOADING_STR
        {
            get
            {
                return GetString("IDS_CLOUD_UPLOADING_STR");
            }
        }
        public static string IDS_CLOUD_UPDATING_STR
        {
            get
            {
                return GetString("IDS_CLOUD_UPDATING_STR");
            }
        }
        public static string IDS_CLOUD_PENDING_UPDATED_STR
        {
            get
            {
                return GetString("IDS_CLOUD_PENDING_UPDATED_STR");
            }
        }
        public static string IDS_CLOUD_SAVED_STR
        {
            get
            {
                return GetString("IDS_CLOUD_SAVED_STR");
            }
        }
        public static string IDS_CLOUD_UPDATED_STR
        {
            get
            {
                return GetString("IDS_CLOUD_UPDATED_STR");
            }
        }
        /// <summary>
        /// Percent text returned as a fixed string. No percentage is computed here.
        /// </summary>
        public static string IDS_ZERO_PERCENT_STR
        {
            get
            {
                return GetString("IDS_ZERO_PERCENT_STR");
            }
        }
        public static string IDS_SIGN_OUT_STR
        {
            get
            {
                return GetString("IDS_SIGN_OUT_STR");
            }
        }
        public static string IDS_SIGN_IN_STR
        {
            get
            {
                return GetString("IDS_SIGN_IN_STR");
            }
        }
        public static string IDS_GET_STARTED_STR
        {
            get
            {
                return GetString("IDS_GET_STARTED_STR");
            }
        }
        /// <summary>
        /// Storage-related message returned unchanged. Detecting storage availability happens
        /// elsewhere.
        /// </summary>
        public static string IDS_CLOUD_NO_EXTERNAL_STORAGE
        {
            get
            {
                return GetString("IDS_CLOUD_NO_EXTERNAL_STORAGE");
            }
        }
        public static string IDS_CLOUD_EMPTY_FOLDER_STR
        {
            get
            {
                return GetString("IDS_CLOUD_EMPTY_FOLDER_STR");
            }
        }
        public static string IDS_CLOUD_EMPTY_OUTBOX_STR
        {
            get
            {
                return GetString("IDS_CLOUD_EMPTY_OUTBOX_STR");
            }
        }
        public static string IDS_CLOUD_RETRY_STR
        {
            get
            {
                return GetString("IDS_CLOUD_RETRY_STR");
            }
        }
        public static string IDS_CLOUD_TAP_TO_RETRY_STR
        {
            get
            {
                return GetString("IDS_CLOUD_TAP_TO_RETRY_STR");
            }
        }
        public static string IDS_CLOUD_OVERWRITE_STR
        {
            get
            {
                return GetString("IDS_CLOUD_OVERWRITE_STR");
            }
        }
        /// <summary>
        /// Link-generation failure title and generic error are looked up separately.
        /// </summary>
        public static string IDS_CLOUD_LINK_GENERATION_FAILED_TITLE
        {
            get
            {
                return GetString("IDS_CLOUD_LINK_GENERATION_FAILED_TITLE");
            }
        }
        public static string IDS_CLOUD_LINK_GENERATION_FAILED_GENERIC_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_LINK_GENERATION_FAILED_GENERIC_ERROR");
            }
        }
        public static string IDS_CLOUD_GENERATING_LINK_STR
        {
            get
            {
                return GetString("IDS_CLOUD_GENERATING_LINK_STR");
            }
        }
        /// <summary>
        /// Cache-location keys: the summary texts and choice labels are independent entries.
        /// </summary>
        public static string IDS_CACHE_LOCATION_TITLE
        {
            get
            {
                return GetString("IDS_CACHE_LOCATION_TITLE");
            }
        }
        public static string IDS_CACHE_LOCATION_SUMMARY_SDCARD
        {
            get
            {
                return GetString("IDS_CACHE_LOCATION_SUMMARY_SDCARD");
            }
        }
        public static string IDS_CACHE_LOCATION_SUMMARY_INTERNAL
        {
            get
            {
                return GetString("IDS_CACHE_LOCATION_SUMMARY_INTERNAL");
            }
        }
        public static string IDS_CACHE_LOCATION_SDCARD
        {
            get
            {
                return GetString("IDS_CACHE_LOCATION_SDCARD");
            }
        }
        public static string IDS_CACHE_LOCATION_INTERNAL
        {
            get
            {
                return GetString("IDS_CACHE_LOCATION_INTERNAL");
            }
        }
        /// <summary>
        /// Service-started keys have single and multiple forms, selected by the caller.
        /// </summary>
        public static string IDS_CONVERT_SERVICE_STARTED
        {
            get
            {
                return GetString("IDS_CONVERT_SERVICE_STARTED");
            }
        }
        public static string IDS_MULTIPLE_CONVERT_SERVICE_STARTED
        {
            get
            {
                return GetString("IDS_MULTIPLE_CONVERT_SERVICE_STARTED");
            }
        }
        /// <summary>
        /// Status text for a conversion step. This class runs no conversion.
        /// </summary>
        public static string IDS_CONVERTED_DOWNLOADING_STR
        {
            get
            {
                return GetString("IDS_CONVERTED_DOWNLOADING_STR");
            }
        }
        public static string IDS_CREATE_PDF_SERVICE
        {
            get
            {
                return GetString("IDS_CREATE_PDF_SERVICE");
            }
        }
        public static string IDS_EXPORT_PDF_SERVICE
        {
            get
            {
                return GetString("IDS_EXPORT_PDF_SERVICE");
            }
        }
        public static string IDS_PDF_PACK_SERVICE
        {
            get
            {
                return GetString("IDS_PDF_PACK_SERVICE");
            }
        }
        public static string IDS_ACROBAT_PRO_SERVICE
        {
            get
            {
                return GetString("IDS_ACROBAT_PRO_SERVICE");
            }
        }
        public static string IDS_ACROBAT_STD_SERVICE
        {
            get
            {
                return GetString("IDS_ACROBAT_STD_SERVICE");
            }
        }
        public static string IDS_ADOBE_SEND_SERVICE
        {
            get
            {
                return GetString("IDS_ADOBE_SEND_SERVICE");
            }
        }
        /// <summary>
        /// Prepare, completed, creating and created texts below are four separate lookups.
        /// </summary>
        public static string IDS_CREATE_SERVICE_PREPARE_STR
        {
            get
            {
                return GetString("IDS_CREATE_SERVICE_PREPARE_STR");
            }
        }
        public static string IDS_CREATE_SERVICE_COMPLETED
        {
            get
            {
                return GetString("IDS_CREATE_SERVICE_COMPLETED");
            }
        }
        public static string IDS_CREATING_STR
        {
            get
            {
                return GetString("IDS_CREATING_STR");
            }
        }
        public static string IDS_CREATED_SUCCESS_STR
        {
            get
            {
                return GetString("IDS_CREATED_SUCCESS_STR");
            }
        }
        public static string IDS_CREATE_ERROR_STR
        {
            get
            {
                return GetString("IDS_CREATE_ERROR_STR");
            }
        }
        public static string IDS_CREATE_FAILED_STR
        {
            get
            {
                return GetString("IDS_CREATE_FAILED_STR");
            }
        }
        /// <summary>
        /// Coachmark text is fetched like any other. Whether it is shown is decided elsewhere.
        /// </summary>
        public static string IDS_CREATE_PDF_COACHMARK_STR
        {
            get
            {
                return GetString("IDS_CREATE_PDF_COACHMARK_STR");
            }
        }
        public static string IDS_CREATEPDF_ACTIVITY_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_CREATEPDF_ACTIVITY_COMMAND_LABEL");
            }
        }
        /// <summary>
        /// Long failure key, matched exactly. Validate names it if the lookup returns null.
        /// </summary>
        public static string IDS_CREATE_FAILED_DOCPATH_INTENT_ERROR
        {
            get
            {
                return GetString("IDS_CREATE_FAILED_DOCPATH_INTENT_ERROR");
            }
        }
        public static string IDS_CHOOSER_DIALOG_VIEW_OPTION_STR
        {
            get
            {
                return GetString("IDS_CHOOSER_DIALOG_VIEW_OPTION_STR");
            }
        }
        public static string IDS_CHOOSER_DIALOG_DESCRIPTION_STR
        {
            get
            {
                return GetString("IDS_CHOOSER_DIALOG_DESCRIPTION_STR");
            }
        }
        public static string IDS_CHOOSER_DIALOG_TITLE_STR
        {
            get
            {
                return GetString("IDS_CHOOSER_DIALOG_TITLE_STR");
            }
        }
        public static string IDS_CREATE_INTENT_CHOOSER_DIALOG_TITLE_STR
        {
            get
            {
                return GetString("IDS_CREATE_INTENT_CHOOSER_DIALOG_TITLE_STR");
            }
        }
        /// <summary>
        /// Create-failure keys are split by reason into separate strings. Mapping error codes to
        /// them happens outside this class.
        /// </summary>
        public static string IDS_CREATE_FAILED_FORBIDDEN
        {
            get
            {
                return GetString("IDS_CREATE_FAILED_FORBIDDEN");
            }
        }
        public static string IDS_PDF_PACK_SERVICES_FORBIDDEN
        {
            get
            {
                return GetString("IDS_PDF_PACK_SERVICES_FORBIDDEN");
            }
        }
        public static string IDS_CREATE_FAILED_UNSUPPORTED_TYPE_TITLE
        {
            get
            {
                return GetString("IDS_CREATE_FAILED_UNSUPPORTED_TYPE_TITLE");
            }
        }
        public static string IDS_CREATE_FAILED_UNSUPPORTED_TYPE
        {
            get
            {
                return GetString("IDS_CREATE_FAILED_UNSUPPORTED_TYPE");
            }
        }
        /// <summary>
        /// Unsupported-type text for the image path, separate from the general create key above.
        /// </summary>
        public static string IDS_IMAGE_TO_PDF_FAILED_UNSUPPORTED_TYPE
        {
            get
            {
                return GetString("IDS_IMAGE_TO_PDF_FAILED_UNSUPPORTED_TYPE");
            }
        }
        public static string IDS_DOCUMENT_CANNOT_PREVIEW
        {
            get
            {
                return GetString("IDS_DOCUMENT_CANNOT_PREVIEW");
            }
        }
        public static string IDS_CREATE_SERVICE_OFFLINE
        {
            get
            {
                return GetString("IDS_CREATE_SERVICE_OFFLINE");
            }
        }
        public static string IDS_CREATE_FAILED_POLICY_PROTECTED
        {
            get
            {
                return GetString("IDS_CREATE_FAILED_POLICY_PROTECTED");
            }
        }
        public static string IDS_CREATE_FAILED_PASSWORD_PROTECTED
        {
            get
            {
                return GetString("IDS_CREATE_FAILED_PASSWORD_PROTECTED");
            }
        }
        public static string IDS_CREATE_FAILED_ERROR
        {
            get
            {
                return GetString("IDS_CREATE_FAILED_ERROR");
            }
        }
        /// <summary>
        /// Two quota-exceeded keys with different wording in their names. Each must resolve
        /// separately.
        /// </summary>
        public static string IDS_CREATE_FAILED_STORAGE_QUOTA_EXCEEDED
        {
            get
            {
                return GetString("IDS_CREATE_FAILED_STORAGE_QUOTA_EXCEEDED");
            }
        }
        public static string IDS_CREATE_FAILED_QUOTA_EXCEEDED
        {
            get
            {
                return GetString("IDS_CREATE_FAILED_QUOTA_EXCEEDED");
            }
        }
        public static string IDS_CREATE_FAILED_SOURCE_ENCRYPTED
        {
            get
            {
                return GetString("IDS_CREATE_FAILED_SOURCE_ENCRYPTED");
            }
        }
        public static string IDS_CREATE_FAILED_TIME_OUT
        {
            get
            {
                return GetString("IDS_CREATE_FAILED_TIME_OUT");
            }
        }
        public static string IDS_CREATE_FAILED_TOO_LARGE
        {
            get
            {
                return GetString("IDS_CREATE_FAILED_TOO_LARGE");
            }
        }
        /// <summary>
        /// Failure-reason text only; no detection logic is here.
        /// </summary>
        public static string IDS_CREATE_FAILED_VIRUS_DETECTED
        {
            get
            {
                return GetString("IDS_CREATE_FAILED_VIRUS_DETECTED");
            }
        }
        public static string IDS_CREATE_FAILED_FILE_NOT_FOUND
        {
            get
            {
                return GetString("IDS_CREATE_FAILED_FILE_NOT_FOUND");
            }
        }
        public static string IDS_CREATE_FAILED_DOCUMENT_CORRUPTED
        {
            get
            {
                return GetString("IDS_CREATE_FAILED_DOCUMENT_CORRUPTED");
            }
        }
        /// <summary>
        /// First of the export keys, which mirror the create keys but are distinct entries with
        /// their own lookups.
        /// </summary>
        public static string IDS_EXPORT_SERVICE_COMPLETED
        {
            get
            {
                return GetString("IDS_EXPORT_SERVICE_COMPLETED");
            }
        }
        public static string IDS_EXPORTING_STR
        {
            get
            {
                return GetString("IDS_EXPORTING_STR");
            }
        }
        public static string IDS_EXPORTED_SUCCESS_STR
        {
            get
            {
                return GetString("IDS_EXPORTED_SUCCESS_STR");
            }
        }
        public static string IDS_EXPORT_ERROR_STR
        {
            get
            {
                return GetString("IDS_EXPORT_ERROR_STR");
            }
        }
        public static string IDS_EXPORT_FAILED_STR
        {
            get
            {
                return GetString("IDS_EXPORT_FAILED_STR");
            }
        }
        public static string IDS_EXPORT_DOCUMENT_TITLE
        {
            get
            {
                return GetString("IDS_EXPORT_DOCUMENT_TITLE");
            }
        }
        public static string IDS_EXPORT_DOCUMENTS_TITLE
        {
            get
            {
                return GetString("IDS_EXPORT_DOCUMENTS_TITLE");
            }
        }
        /// <summary>
        /// Title keys for single document, multiple documents and name are separate strings.
        /// </summary>
        public static string IDS_EXPORT_DOCUMENT_NAME_TITLE
        {
            get
            {
                return GetString("IDS_EXPORT_DOCUMENT_NAME_TITLE");
            }
        }
        public static string IDS_EXPORT_OPTIONS_TITLE
        {
            get
            {
                return GetString("IDS_EXPORT_OPTIONS_TITLE");
            }
        }
        public static string IDS_RECOGNIZE_SCANNED_TEXT_IN_TITLE
        {
            get
            {
                return GetString("IDS_RECOGNIZE_SCANNED_TEXT_IN_TITLE");
            }
        }
        public static string IDS_RECOGNIZE_SCANNED_TEXT_SPINNER_TITLE
        {
            get
            {
                return GetString("IDS_RECOGNIZE_SCANNED_TEXT_SPINNER_TITLE");
            }
        }
        public static string IDS_FORMAT_TEXT_TITLE
        {
            get
            {
                return GetString("IDS_FORMAT_TEXT_TITLE");
            }
        }
        public static string IDS_EXPORT_BUTTON_TITLE
        {
            get
            {
                return GetString("IDS_EXPORT_BUTTON_TITLE");
            }
        }
        public static string IDS_CONVERT_BUTTON_TITLE
        {
            get
            {
                return GetString("IDS_CONVERT_BUTTON_TITLE");
            }
        }
        /// <summary>
        /// Format-label keys for document types are plain text. They do not select or validate an
        /// output format.
        /// </summary>
        public static string IDS_MICROSOFT_WORD_DOCX_STR
        {
            get
            {
                return GetString("IDS_MICROSOFT_WORD_DOCX_STR");
            }
        }
        public static string IDS_MICROSOFT_WORD_DOC_STR
        {
            get
            {
                return GetString("IDS_MICROSOFT_WORD_DOC_STR");
            }
        }
        public static string IDS_MICROSOFT_EXCEL_DOC_STR
        {
            get
            {
                return GetString("IDS_MICROSOFT_EXCEL_DOC_STR");
            }
        }
        public static string IDS_RICH_TEXT_FORMAT_DOC_STR
        {
            get
            {
                return GetString("IDS_RICH_TEXT_FORMAT_DOC_STR");
            }
        }
        public static string IDS_EXPORT_PDF_COACHMARK_STR
        {
            get
            {
                return GetString("IDS_EXPORT_PDF_COACHMARK_STR");
            }
        }
        public static string IDS_EXPORT_LAUNCH_SCREEN_TEXT
        {
            get
            {
                return GetString("IDS_EXPORT_LAUNCH_SCREEN_TEXT");
            }
        }
        /// <summary>
        /// Export failure keys start here. Each reason maps to its own entry, and the choice is
        /// made elsewhere.
        /// </summary>
        public static string IDS_EXPORT_FAILED_FORBIDDEN
        {
            get
            {
                return GetString("IDS_EXPORT_FAILED_FORBIDDEN");
            }
        }
        public static string IDS_EXPORT_SERVICE_OFFLINE
        {
            get
            {
                return GetString("IDS_EXPORT_SERVICE_OFFLINE");
            }
        }
        public static string IDS_EXPORT_FAILED_POLICY_PROTECTED
        {
            get
            {
                return GetString("IDS_EXPORT_FAILED_POLICY_PROTECTED");
            }
        }
        public static string IDS_EXPORT_FAILED_PASSWORD_PROTECTED
        {
            get
            {
                return GetString("IDS_EXPORT_FAILED_PASSWORD_PROTECTED");
            }
        }
        public static string IDS_EXPORT_FAILED_ERROR
        {
            get
            {
                return GetString("IDS_EXPORT_FAILED_ERROR");
            }
        }
        public static string IDS_EXPORT_FAILED_STORAGE_QUOTA_EXCEEDED
        {
            get
            {
                return GetString("IDS_EXPORT_FAILED_STORAGE_QUOTA_EXCEEDED");
            }
        }
        public static string IDS_EXPORT_FAILED_DOCUMENT_CORRUPTED
        {
            get
            {
                return GetString("IDS_EXPORT_FAILED_DOCUMENT_CORRUPTED");
            }
        }
        public static string IDS_EXPORT_FAILED_QUOTA_EXCEEDED
        {
            get
            {
                return GetString("IDS_EXPORT_FAILED_QUOTA_EXCEEDED");
            }
        }
        public static string IDS_EXPORT_FAILED_PDF_PORTFOLIO
        {
            get
            {
                return GetString("IDS_EXPORT_FAILED_PDF_PORTFOLIO");
            }
        }
        /// <summary>
        /// Key spelled as written. The resource entry must use the same spelling.
        /// </summary>
        public static string IDS_EXPORT_FAILED_PDF_NOTABLES
        {
            get
            {
                return GetString("IDS_EXPORT_FAILED_PDF_NOTABLES");
            }
        }
        public static string IDS_EXPORT_FAILED_SOURCE_ENCRYPTED
        {
            get
            {
                return GetString("IDS_EXPORT_FAILED_SOURCE_ENCRYPTED");
            }
        }
        public static string IDS_EXPORT_FAILED_TIME_OUT
        {
            get
            {
                return GetString("IDS_EXPORT_FAILED_TIME_OUT");
            }
        }
        /// <summary>
        /// Combined-reason key, a single lookup distinct from the separate XFA and encrypted keys.
        /// </summary>
        public static string IDS_EXPORT_FAILED_ENCRYPTED_OR_FORM
        {
            get
            {
                return GetString("IDS_EXPORT_FAILED_ENCRYPTED_OR_FORM");
            }
        }
        public static string IDS_EXPORT_FAILED_XFA_FORM
        {
            get
            {
                return GetString("IDS_EXPORT_FAILED_XFA_FORM");
            }
        }
        public static string IDS_EXPORT_FAILED_TOO_LARGE
        {
            get
            {
                return GetString("IDS_EXPORT_FAILED_TOO_LARGE");
            }
        }
        public static string IDS_EXPORT_FAILED_VIRUS_DETECTED
        {
            get
            {
                return GetString("IDS_EXPORT_FAILED_VIRUS_DETECTED");
            }
        }
        public static string IDS_EXPORT_FAILED_FILE_NOT_FOUND
        {
            get
            {
                return GetString("IDS_EXPORT_FAILED_FILE_NOT_FOUND");
            }
        }
        public static string IDS_EXPORT_FAILED_CONVERSIONFAILED
        {
            get
            {
                return GetString("IDS_EXPORT_FAILED_CONVERSIONFAILED");
            }
        }
        /// <summary>
        /// Key without separators between words, matched verbatim.
        /// </summary>
        public static string IDS_EXPORT_FAILED_GENERALFORMERROR
        {
            get
            {
                return GetString("IDS_EXPORT_FAILED_GENERALFORMERROR");
            }
        }
        public static string IDS_EXPORT_FAILED_PDFISCERTIFIED
        {
            get
            {
                return GetString("IDS_EXPORT_FAILED_PDFISCERTIFIED");
            }
        }
        /// <summary>
        /// Start of the subscription and purchase keys. They provide text only, and no purchase
        /// state lives here.
        /// </summary>
        public static string IDS_SUBSCRIPTION_ERROR_TITLE
        {
            get
            {
                return GetString("IDS_SUBSCRIPTION_ERROR_TITLE");
            }
        }
        public static string IDS_ERROR_SUBSCRIBING
        {
            get
            {
                return GetString("IDS_ERROR_SUBSCRIBING");
            }
        }
        public static string IDS_ERROR_SUBSCRIPTION_RESTORE
        {
            get
            {
                return GetString("IDS_ERROR_SUBSCRIPTION_RESTORE");
            }
        }
        public static string IDS_ERROR_SUBSCRIPTION_OFFLINE
        {
            get
            {
                return GetString("IDS_ERROR_SUBSCRIPTION_OFFLINE");
            }
        }
        public static string IDS_ERROR_SUBSCRIPTION_ALREADY_PURCHASED
        {
            get
            {
                return GetString("IDS_ERROR_SUBSCRIPTION_ALREADY_PURCHASED");
            }
        }
        public static string IDS_PAYMENT_NOT_ALLOWED
        {
            get
            {
                return GetString("IDS_PAYMENT_NOT_ALLOWED");
            }
        }
        public static string IDS_PAYMENT_PROCESSING_ERROR
        {
            get
            {
                return GetString("IDS_PAYMENT_PROCESSING_ERROR");
            }
        }
        /// <summary>
        /// Store-connection message fetched like any other string.
        /// </summary>
        public static string IDS_ERROR_CONNECTING_TO_ITUNES
        {
            get
            {
                return GetString("IDS_ERROR_CONNECTING_TO_ITUNES");
            }
        }
        public static string IDS_RECEIPT_COULD_NOT_BE_VALIDATED
        {
            get
            {
                return GetString("IDS_RECEIPT_COULD_NOT_BE_VALIDATED");
            }
        }
        public static string IDS_RESTORING_PURCHASE
        {
            get
            {
                return GetString("IDS_RESTORING_PURCHASE");
            }
        }
        public static string IDS_PROCESSING_PURCHASE
        {
            get
            {
                return GetString("IDS_PROCESSING_PURCHASE");
            }
        }
        public static string IDS_SERVICE_SUBSCRIPTION_UNAVAILABLE
        {
            get
            {
                return GetString("IDS_SERVICE_SUBSCRIPTION_UNAVAILABLE");
            }
        }
        public static string IDS_PURCHASES_RESTORED_SUCCESSFULLY
        {
            get
            {
                return GetString("IDS_PURCHASES_RESTORED_SUCCESSFULLY");
            }
        }
        /// <summary>
        /// The two no-purchases keys have different wording and are separate entries.
        /// </summary>
        public static string IDS_NO_PURCHASES_RESTORE
        {
            get
            {
                return GetString("IDS_NO_PURCHASES_RESTORE");
            }
        }
        public static string IDS_NO_PURCHASES_AVAILABLE_FOR_RESTORE
        {
            get
            {
                return GetString("IDS_NO_PURCHASES_AVAILABLE_FOR_RESTORE");
            }
        }
        public static string IDS_ERROR_RESTORING_PURCHASE
        {
            get
            {
                return GetString("IDS_ERROR_RESTORING_PURCHASE");
            }
        }
        public static string IDS_CREATE_PDF_PURCHASE_NOT_ALLOWED
        {
            get
            {
                return GetString("IDS_CREATE_PDF_PURCHASE_NOT_ALLOWED");
            }
        }
        /// <summary>
        /// A prefix-named key is only a fragment. Joining it to other text is the caller's job.
        /// </summary>
        public static string IDS_DUPLICATE_SUBSCRIPTION_WARNING_PREFIX
        {
            get
            {
                return GetString("IDS_DUPLICATE_SUBSCRIPTION_WARNING_PREFIX");
            }
        }
        public static string IDS_ERROR_CONNECTING_TO_STORE
        {
            get
            {
                return GetString("IDS_ERROR_CONNECTING_TO_STORE");
            }
        }
        public static string IDS_ERROR_VALIDATING_STORE_PURCHASE
        {
            get
            {
                return GetString("IDS_ERROR_VALIDATING_STORE_PURCHASE");
            }
        }
        public static string IDS_ERROR_STORE_PROCESSING_PURCHASE
        {
            get
            {
                return GetString("IDS_ERROR_STORE_PROCESSING_PURCHASE");
            }
        }
        public static string IDS_PROCESSING_STR
        {
            get
            {
                return GetString("IDS_PROCESSING_STR");
            }
        }
        public static string IDS_ERROR_FILE_CONVERSION_STOPPED
        {
            get
            {
                return GetString("IDS_ERROR_FILE_CONVERSION_STOPPED");
            }
        }
        /// <summary>
        /// EPDF and CPDF processing titles are distinct keys; the prefixes are part of the literals
        /// as written.
        /// </summary>
        public static string IDS_EPDF_PURCHASE_PROCESSING_PAGE_TITLE
        {
            get
            {
                return GetString("IDS_EPDF_PURCHASE_PROCESSING_PAGE_TITLE");
            }
        }
        public static string IDS_CPDF_PURCHASE_PROCESSING_PAGE_TITLE
        {
            get
            {
                return GetString("IDS_CPDF_PURCHASE_PROCESSING_PAGE_TITLE");
            }
        }
        public static string IDS_MY_ACCOUNT_TITLE
        {
            get
            {
                return GetString("IDS_MY_ACCOUNT_TITLE");
            }
        }
        public static string IDS_MY_ACCOUNT_READER_SUBSCRIPTION
        {
            get
            {
                return GetString("IDS_MY_ACCOUNT_READER_SUBSCRIPTION");
            }
        }
        public static string IDS_ACCOUNT_READER_SUBSCRIPTION
        {
            get
            {
                return GetString("IDS_ACCOUNT_READER_SUBSCRIPTION");
            }
        }
        public static string IDS_SERVICE_SUBSCRIBED_STR
        {
            get
            {
                return GetString("IDS_SERVICE_SUBSCRIBED_STR");
            }
        }
        public static string IDS_SERVICE_SUBSCRIBE_NOW
        {
            get
            {
                return GetString("IDS_SERVICE_SUBSCRIBE_NOW");
            }
        }
        public static string IDS_SERVICE_NOT_SUBSCRIBED_STR
        {
            get
            {
                return GetString("IDS_SERVICE_NOT_SUBSCRIBED_STR");
            }
        }
        public static string IDS_SERVICE_RESTORE_PURCHASES_STR
        {
            get
            {
                return GetString("IDS_SERVICE_RESTORE_PURCHASES_STR");
            }
        }
        public static string IDS_SERVICE_RESTORE_PURCHASES_DETAIL_STR
        {
            get
            {
                return GetString("IDS_SERVICE_RESTORE_PURCHASES_DETAIL_STR");
            }
        }
        /// <summary>
        /// ADC pre and post description keys, one per service prefix. Each is looked up separately.
        /// </summary>
        public static string IDS_ADC_PRE_SERVICE_SUBSCRIPTION_DESCRIPTION
        {
            get
            {
                return GetString("IDS_ADC_PRE_SERVICE_SUBSCRIPTION_DESCRIPTION");
            }
        }
        public static string IDS_ADC_POST_EPDF_SUBSCRIPTION_DESCRIPTION
        {
            get
            {
                return GetString("IDS_ADC_POST_EPDF_SUBSCRIPTION_DESCRIPTION");
            }
        }
        public static string IDS_ADC_POST_CPDF_SUBSCRIPTION_DESCRIPTION
        {
            get
            {
                return GetString("IDS_ADC_POST_CPDF_SUBSCRIPTION_DESCRIPTION");
            }
        }
        public static string IDS_ADC_POST_SCPDF_SUBSCRIPTION_DESCRIPTION
        {
            get
            {
                return GetString("IDS_ADC_POST_SCPDF_SUBSCRIPTION_DESCRIPTION");
            }
        }
        public static string IDS_EPDF_SERVICE_DESCRIPTION
        {
            get
            {
                return GetString("IDS_EPDF_SERVICE_DESCRIPTION");
            }
        }
        public static string IDS_CPDF_SERVICE_DESCRIPTION
        {
            get
            {
                return GetString("IDS_CPDF_SERVICE_DESCRIPTION");
            }
        }
        public static string IDS_SCPDF_SERVICE_DESCRIPTION
        {
            get
            {
                return GetString("IDS_SCPDF_SERVICE_DESCRIPTION");
            }
        }
        public static string IDS_ACROBAT_PRO_SERVICE_DESCRIPTION
        {
            get
            {
                return GetString("IDS_ACROBAT_PRO_SERVICE_DESCRIPTION");
            }
        }
        /// <summary>
        /// Account-label key fetched through the shared lookup.
        /// </summary>
        public static string IDS_ADOBE_ID
        {
            get
            {
                return GetString("IDS_ADOBE_ID");
            }
        }
        public static string IDS_CREATE_ADOBE_ID
        {
            get
            {
                return GetString("IDS_CREATE_ADOBE_ID");
            }
        }
        public static string IDS_SIGN_OUT_DESCRIPTION_STR
        {
            get
            {
                return GetString("IDS_SIGN_OUT_DESCRIPTION_STR");
            }
        }
        /// <summary>
        /// Sign-out warning keys for pending work are separate strings. Checking for pending work
        /// is done elsewhere.
        /// </summary>
        public static string IDS_SIGN_OUT_WITH_PENDING_CONVERSIONS
        {
            get
            {
                return GetString("IDS_SIGN_OUT_WITH_PENDING_CONVERSIONS");
            }
        }
        public static string IDS_SIGN_OUT_WITH_PENDING_SAVE
        {
            get
            {
                return GetString("IDS_SIGN_OUT_WITH_PENDING_SAVE");
            }
        }
        public static string IDS_ADOBE_PDF_PACK_NAME
        {
            get
            {
                return GetString("IDS_ADOBE_PDF_PACK_NAME");
            }
        }
        /// <summary>
        /// Start of the image-to-PDF keys. Title, photo actions and failure texts are independent.
        /// </summary>
        public static string IDS_IMAGE_TO_PDF_TITLE
        {
            get
            {
                return GetString("IDS_IMAGE_TO_PDF_TITLE");
            }
        }
        public static string IDS_TAKE_PHOTO_STR
        {
            get
            {
                return GetString("IDS_TAKE_PHOTO_STR");
            }
        }
        public static string IDS_SELECT_PHOTO_STR
        {
            get
            {
                return GetString("IDS_SELECT_PHOTO_STR");
            }
        }
        public static string IDS_CREATE_PDF_PREPARE_STR
        {
            get
            {
                return GetString("IDS_CREATE_PDF_PREPARE_STR");
            }
        }
        public static string IDS_CREATE_PDF_COMMAND
        {
            get
            {
                return GetString("IDS_CREATE_PDF_COMMAND");
            }
        }
        public static string IDS_PREVIEW_STR
        {
            get
            {
                return GetString("IDS_PREVIEW_STR");
            }
        }
        public static string IDS_IMAGE_TO_PDF_FAILED_TITLE
        {
            get
            {
                return GetString("IDS_IMAGE_TO_PDF_FAILED_TITLE");
            }
        }
        public static string IDS_IMAGE_TO_PDF_FAILED_ERROR
        {
            get
            {
                return GetString("IDS_IMAGE_TO_PDF_FAILED_ERROR");
            }
        }
        /// <summary>
        /// RFE accessibility on and off texts are two keys. This class keeps no toggle state.
        /// </summary>
        public static string IDS_RFE_BUTTON_ON_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_RFE_BUTTON_ON_ACCESSIBILITY_STR");
            }
        }
        public static string IDS_RFE_BUTTON_OFF_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_RFE_BUTTON_OFF_ACCESSIBILITY_STR");
            }
        }
        public static string IDS_RFE_TURN_ON
        {
            get
            {
                return GetString("IDS_RFE_TURN_ON");
            }
        }
        public static string IDS_RFE_TURN_OFF
        {
            get
            {
                return GetString("IDS_RFE_TURN_OFF");
            }
        }
        /// <summary>
        /// Subtitle text for the on state only. There is no matching off-state subtitle key here.
        /// </summary>
        public static string IDS_RFE_NAVIGATION_SUBTITLE_ON
        {
            get
            {
                return GetString("IDS_RFE_NAVIGATION_SUBTITLE_ON");
            }
        }
        public static string IDS_RFE_STATUS_BANNER_TITLE
        {
            get
            {
                return GetString("IDS_RFE_STATUS_BANNER_TITLE");
            }
        }
        public static string IDS_RFE_MARKETING_BANNER_TITLE
        {
            get
            {
                return GetString("IDS_RFE_MARKETING_BANNER_TITLE");
            }
        }
        public static string IDS_RFE_MARKETING_BANNER_ON_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_RFE_MARKETING_BANNER_ON_ACCESSIBILITY_STR");
            }
        }
        public static string IDS_RFE_MARKETING_BANNER_OFF_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_RFE_MARKETING_BANNER_OFF_ACCESSIBILITY_STR");
            }
        }
        public static string IDS_RFE_MARKETING_BANNER_DESCRIPTION
        {
            get
            {
                return GetString("IDS_RFE_MARKETING_BANNER_DESCRIPTION");
            }
        }
        public static string IDS_RFE_MARKETING_BANNER_CANCEL_BUTTON_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_RFE_MARKETING_BANNER_CANCEL_BUTTON_ACCESSIBILITY_STR");
            }
        }
        /// <summary>
        /// RFE button texts and their accessibility forms come in pairs. Both halves must resolve.
        /// </summary>
        public static string IDS_RFE_REMINDER_BUTTON_STR
        {
            get
            {
                return GetString("IDS_RFE_REMINDER_BUTTON_STR");
            }
        }
        public static string IDS_RFE_ACTIVATE_BUTTON_STR
        {
            get
            {
                return GetString("IDS_RFE_ACTIVATE_BUTTON_STR");
            }
        }
        public static string IDS_RFE_ACTIVATE_BUTTON_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_RFE_ACTIVATE_BUTTON_ACCESSIBILITY_STR");
            }
        }
        /// <summary>
        /// Cellular data label, its accessibility form and the footer text are three lookups.
        /// </summary>
        public static string IDS_CELLULAR_DATA_LABEL_STR
        {
            get
            {
                return GetString("IDS_CELLULAR_DATA_LABEL_STR");
            }
        }
        public static string IDS_CELLULAR_DATA_LABEL_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_CELLULAR_DATA_LABEL_ACCESSIBILITY_STR");
            }
        }
        public static string IDS_CELLULAR_DATA_FOOTER_TEXT
        {
            get
            {
                return GetString("IDS_CELLULAR_DATA_FOOTER_TEXT");
            }
        }
        /// <summary>
        /// The on and off texts for the mobile link are separate keys, and nothing here tracks the
        /// setting.
        /// </summary>
        public static string IDS_MOBILE_LINK_OFF_STR
        {
            get
            {
                return GetString("IDS_MOBILE_LINK_OFF_STR");
            }
        }
        public static string IDS_MOBILE_LINK_ON_STR
        {
            get
            {
                return GetString("IDS_MOBILE_LINK_ON_STR");
            }
        }
        public static string IDS_LEARN_MORE_BUTTON_STR
        {
            get
            {
                return GetString("IDS_LEARN_MORE_BUTTON_STR");
            }
        }
        public static string IDS_LEARN_MORE_BUTTON_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_LEARN_MORE_BUTTON_ACCESSIBILITY_STR");
            }
        }
        public static string IDS_RFE_NO_RECENTS_AUGMENTATION
        {
            get
            {
                return GetString("IDS_RFE_NO_RECENTS_AUGMENTATION");
            }
        }
        public static string IDS_RFE_FOOTER_TEXT
        {
            get
            {
                return GetString("IDS_RFE_FOOTER_TEXT");
            }
        }
        public static string IDS_MOBILE_LINK_ON_TOAST_MESSAGE
        {
            get
            {
                return GetString("IDS_MOBILE_LINK_ON_TOAST_MESSAGE");
            }
        }
        /// <summary>
        /// A platform-suffixed key is returned like any other. The class does not choose strings by
        /// platform.
        /// </summary>
        public static string IDS_RFE_SETTINGS_MOBILE_LINK_DESCRIPTION_ANDROID_STR
        {
            get
            {
                return GetString("IDS_RFE_SETTINGS_MOBILE_LINK_DESCRIPTION_ANDROID_STR");
            }
        }
        public static string IDS_FILE_BROWSER_SEARCH_HINT_STR
        {
            get
            {
                return GetString("IDS_FILE_BROWSER_SEARCH_HINT_STR");
            }
        }
        public static string IDS_NO_MATCHING_FILES_STR
        {
            get
            {
                return GetString("IDS_NO_MATCHING_FILES_STR");
            }
        }
        /// <summary>
        /// File browser view labels are fixed strings. The current view is held elsewhere.
        /// </summary>
        public static string IDS_FILE_BROWSER_ALL_PDF_VIEW
        {
            get
            {
                return GetString("IDS_FILE_BROWSER_ALL_PDF_VIEW");
            }
        }
        public static string IDS_FILE_BROWSER_FOLDER_VIEW
        {
            get
            {
                return GetString("IDS_FILE_BROWSER_FOLDER_VIEW");
            }
        }
        public static string IDS_FILE_BROWSER_SWITCH_VIEW
        {
            get
            {
                return GetString("IDS_FILE_BROWSER_SWITCH_VIEW");
            }
        }
        public static string IDS_FILE_BROWSER_SELECT_COMMAND
        {
            get
            {
                return GetString("IDS_FILE_BROWSER_SELECT_COMMAND");
            }
        }
        public static string IDS_FILE_BROWSER_NEWFOLDER_COMMAND
        {
            get
            {
                return GetString("IDS_FILE_BROWSER_NEWFOLDER_COMMAND");
            }
        }
        public static string IDS_FILE_BROWSER_SELECT_FILES
        {
            get
            {
                return GetString("IDS_FILE_BROWSER_SELECT_FILES");
            }
        }
        /// <summary>
        /// Single-file and multiple-file selection texts; the caller picks one by count.
        /// </summary>
        public static string IDS_FILE_BROWSER_SINGLE_FILE_SELECTED
        {
            get
            {
                return GetString("IDS_FILE_BROWSER_SINGLE_FILE_SELECTED");
            }
        }
        public static string IDS_FILE_BROWSER_MULTIPLE_FILES_SELECTED
        {
            get
            {
                return GetString("IDS_FILE_BROWSER_MULTIPLE_FILES_SELECTED");
            }
        }
        public static string IDS_SECURITY_VIEW_LABEL
        {
            get
            {
                return GetString("IDS_SECURITY_VIEW_LABEL");
            }
        }
        public static string IDS_SECURITY_DESCRIPTION
        {
            get
            {
                return GetString("IDS_SECURITY_DESCRIPTION");
            }
        }
        /// <summary>
        /// Test and automation keys are validated like product strings, so they must resolve in
        /// DEBUG builds too.
        /// </summary>
        public static string IDS_TEST_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_TEST_COMMAND_LABEL");
            }
        }
        public static string IDS_AUTOMATION_TITLE
        {
            get
            {
                return GetString("IDS_AUTOMATION_TITLE");
            }
        }
        public static string IDS_DUMP_PAGE_TEXT_AUTOMATION_LABEL
        {
            get
            {
                return GetString("IDS_DUMP_PAGE_TEXT_AUTOMATION_LABEL");
            }
        }
        public static string IDS_UNITTEST_TITLE
        {
            get
            {
                return GetString("IDS_UNITTEST_TITLE");
            }
        }
        /// <summary>
        /// Two render-issue notices, a general one and a selective one, looked up separately.
        /// </summary>
        public static string IDS_PREVIEW_RENDERISSUE_NOTICE
        {
            get
            {
                return GetString("IDS_PREVIEW_RENDERISSUE_NOTICE");
            }
        }
        public static string IDS_PREVIEW_RENDERISSUE_SELECTIVE_NOTICE
        {
            get
            {
                return GetString("IDS_PREVIEW_RENDERISSUE_SELECTIVE_NOTICE");
            }
        }
        public static string IDS_ANALYTICS_PREF_MESSAGE_STR
        {
            get
            {
                return GetString("IDS_ANALYTICS_PREF_MESSAGE_STR");
            }
        }
        public static string IDS_STAY_AWAKE
        {
            get
            {
                return GetString("IDS_STAY_AWAKE");
            }
        }
        public static string IDS_STAY_AWAKE_MESSAGE
        {
            get
            {
                return GetString("IDS_STAY_AWAKE_MESSAGE");
            }
        }
        /// <summary>
        /// Alert titles and messages for invalid or duplicate names. Checking the name itself is
        /// outside this class.
        /// </summary>
        public static string IDS_INVALID_NAME_ALERT_TITLE
        {
            get
            {
                return GetString("IDS_INVALID_NAME_ALERT_TITLE");
            }
        }
        public static string IDS_INVALID_CHARACTER_ALERT_MESSAGE
        {
            get
            {
                return GetString("IDS_INVALID_CHARACTER_ALERT_MESSAGE");
            }
        }
        public static string IDS_RESERVE_NAME_ALERT_MESSAGE
        {
            get
            {
                return GetString("IDS_RESERVE_NAME_ALERT_MESSAGE");
            }
        }
        public static string IDS_DUPLICATE_NAME_ALERT_TITLE
        {
            get
            {
                return GetString("IDS_DUPLICATE_NAME_ALERT_TITLE");
            }
        }
        public static string IDS_DUPLICATE_NAME_ALERT_MESSAGE
        {
            get
            {
                return GetString("IDS_DUPLICATE_NAME_ALERT_MESSAGE");
            }
        }
        public static string IDS_RENAME_ALREADY_STR
        {
            get
            {
                return GetString("IDS_RENAME_ALREADY_STR");
            }
        }
        /// <summary>
        /// Delete alert keys come in item and items forms, each with its own title and message.
        /// </summary>
        public static string IDS_DELETE_ITEM_ALERT_TITLE
        {
            get
            {
                return GetString("IDS_DELETE_ITEM_ALERT_TITLE");
            }
        }
        public static string IDS_DELETE_ITEM_ALERT_MESSAGE
        {
            get
            {
                return GetString("IDS_DELETE_ITEM_ALERT_MESSAGE");
            }
        }
        public static string IDS_DELETE_ITEMS_ALERT_TITLE
        {
            get
            {
                return GetString("IDS_DELETE_ITEMS_ALERT_TITLE");
            }
        }
        public static string IDS_DELETE_ITEMS_ALERT_MESSAGE
        {
            get
            {
                return GetString("IDS_DELETE_ITEMS_ALERT_MESSAGE");
            }
        }
        public static string IDS_CREATE_FOLDER
        {
            get
            {
                return GetString("IDS_CREATE_FOLDER");
            }
        }
        public static string IDS_ENTER_NAME_PLACEHOLDER
        {
            get
            {
                return GetString("IDS_ENTER_NAME_PLACEHOLDER");
            }
        }
        /// <summary>
        /// Move-dialog texts with IDS_ prefixes, separate from the unprefixed MOVE_FILES_ keys
        /// earlier.
        /// </summary>
        public static string IDS_MOVE_FILES_DIALOG
        {
            get
            {
                return GetString("IDS_MOVE_FILES_DIALOG");
            }
        }
        public static string IDS_MOVE_DIALOG_ACCEPT_TITLE
        {
            get
            {
                return GetString("IDS_MOVE_DIALOG_ACCEPT_TITLE");
            }
        }
        public static string IDS_MOVING_STR
        {
            get
            {
                return GetString("IDS_MOVING_STR");
            }
        }
        public static string IDS_RENAME_DIALOG_TITLE
        {
            get
            {
                return GetString("IDS_RENAME_DIALOG_TITLE");
            }
        }
        public static string IDS_DELETE_FILES_MENU
        {
            get
            {
                return GetString("IDS_DELETE_FILES_MENU");
            }
        }
        public static string IDS_DUPLICATE_FILES_MENU
        {
            get
            {
                return GetString("IDS_DUPLICATE_FILES_MENU");
            }
        }
        public static string IDS_MOVE_FILES_MENU
        {
            get
            {
                return GetString("IDS_MOVE_FILES_MENU");
            }
        }
        /// <summary>
        /// Share file and share link labels, distinct from the share command labels above.
        /// </summary>
        public static string IDS_SHARE_FILE_LABEL
        {
            get
            {
                return GetString("IDS_SHARE_FILE_LABEL");
            }
        }
        public static string IDS_SHARE_LINK_LABEL
        {
            get
            {
                return GetString("IDS_SHARE_LINK_LABEL");
            }
        }
        /// <summary>
        /// Email subject keys with different wording, each an independent lookup.
        /// </summary>
        public static string IDS_SUBJECT_READER_USER_SEND_FILE_STR
        {
            get
            {
                return GetString("IDS_SUBJECT_READER_USER_SEND_FILE_STR");
            }
        }
        public static string IDS_SUBJECT_SEND_FILE_VIA_READER_STR
        {
            get
            {
                return GetString("IDS_SUBJECT_SEND_FILE_VIA_READER_STR");
            }
        }
        public static string IDS_SUBJECT_SEND_FILE_STR
        {
            get
            {
                return GetString("IDS_SUBJECT_SEND_FILE_STR");
            }
        }
        public static string IDS_OPEN_IN_FAILURE_STR
        {
            get
            {
                return GetString("IDS_OPEN_IN_FAILURE_STR");
            }
        }
        public static string IDS_RECENTS_ACCESSIBILITY_HINT
        {
            get
            {
                return GetString("IDS_RECENTS_ACCESSIBILITY_HINT");
            }
        }
        public static string IDS_FOLDER_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_FOLDER_ACCESSIBILITY_LABEL");
            }
        }
        /// <summary>
        /// Start of a run of accessibility labels, each kept apart from its visible-text
        /// counterpart.
        /// </summary>
        public static string IDS_EXPORT_PDF_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_EXPORT_PDF_ACCESSIBILITY_LABEL");
            }
        }
        public static string IDS_CREATE_PDF_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_CREATE_PDF_ACCESSIBILITY_LABEL");
            }
        }
        public static string IDS_CREATE_FOLDER_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_CREATE_FOLDER_ACCESSIBILITY_LABEL");
            }
        }
        public static string IDS_DUPLICATE_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_DUPLICATE_ACCESSIBILITY_LABEL");
            }
        }
        public static string IDS_MOVE_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_MOVE_ACCESSIBILITY_LABEL");
            }
        }
        public static string IDS_RENAME_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_RENAME_ACCESSIBILITY_LABEL");
            }
        }
        public static string IDS_DELETE_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_DELETE_ACCESSIBILITY_LABEL");
            }
        }
        public static string IDS_REFRESH_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_REFRESH_ACCESSIBILITY_LABEL");
            }
        }
        public static string IDS_BACK_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_BACK_ACCESSIBILITY_LABEL");
            }
        }
        public static string IDS_BOOKMARKS_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_BOOKMARKS_ACCESSIBILITY_LABEL");
            }
        }
        public static string IDS_ADD_USER_BOOKMARK_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_ADD_USER_BOOKMARK_ACCESSIBILITY_LABEL");
            }
        }
        public static string IDS_DELETE_USER_BOOKMARK_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_DELETE_USER_BOOKMARK_ACCESSIBILITY_LABEL");
            }
        }
        public static string IDS_LOCK_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_LOCK_ACCESSIBILITY_LABEL");
            }
        }
        public static string IDS_ATTACHMENTS_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_ATTACHMENTS_ACCESSIBILITY_LABEL");
            }
        }
        /// <summary>
        /// Accessibility template text; the page value is inserted by the caller.
        /// </summary>
        public static string IDS_PAGE_ACCESSIBILITY_TEMPLATE
        {
            get
            {
                return GetString("IDS_PAGE_ACCESSIBILITY_TEMPLATE");
            }
        }
        public static string IDS_SERVICES_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_SERVICES_ACCESSIBILITY_LABEL");
            }
        }
        public static string IDS_VIEWMODE_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_VIEWMODE_ACCESSIBILITY_LABEL");
            }
        }
        public static string IDS_COMMENTS_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_COMMENTS_ACCESSIBILITY_LABEL");
            }
        }
        public static string IDS_SHARE_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_SHARE_ACCESSIBILITY_LABEL");
            }
        }
        public static string IDS_SEARCH_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_SEARCH_ACCESSIBILITY_LABEL");
            }
        }
        public static string IDS_SEARCH_PREVIOUS_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_SEARCH_PREVIOUS_ACCESSIBILITY_LABEL");
            }
        }
        public static string IDS_SEARCH_NEXT_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_SEARCH_NEXT_ACCESSIBILITY_LABEL");
            }
        }
        /// <summary>
        /// The BH prefix is part of the literal as written, and retry and clear are separate keys.
        /// </summary>
        public static string IDS_BH_RETRY_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_BH_RETRY_ACCESSIBILITY_LABEL");
            }
        }
        public static string IDS_BH_CLEAR_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_BH_CLEAR_ACCESSIBILITY_LABEL");
            }
        }
        public static string IDS_BOOKMARK_NEXTLEVEL_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_BOOKMARK_NEXTLEVEL_ACCESSIBILITY_LABEL");
            }
        }
        public static string IDS_BOOKMARK_PREVIOUSLEVEL_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_BOOKMARK_PREVIOUSLEVEL_ACCESSIBILITY_LABEL");
            }
        }
        /// <summary>
        /// Show and hide accessibility texts; the toggle state lives elsewhere.
        /// </summary>
        public static string IDS_TOGGLE_SHOW_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_TOGGLE_SHOW_ACCESSIBILITY_LABEL");
            }
        }
        public static string IDS_TOGGLE_HIDE_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_TOGGLE_HIDE_ACCESSIBILITY_LABEL");
            }
        }
        public static string IDS_CLOUDPRINT_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_CLOUDPRINT_COMMAND_LABEL");
            }
        }
        /// <summary>
        /// URL-named key returned as text, with no check made here.
        /// </summary>
        public static string IDS_CLOUDPRINT_DIALOG_URL
        {
            get
            {
                return GetString("IDS_CLOUDPRINT_DIALOG_URL");
            }
        }
        /// <summary>
        /// Night mode on and off labels plus a title, three separate lookups.
        /// </summary>
        public static string IDS_NIGHTMODE_OFF_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_NIGHTMODE_OFF_COMMAND_LABEL");
            }
        }
        public static string IDS_NIGHTMODE_ON_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_NIGHTMODE_ON_COMMAND_LABEL");
            }
        }
        public static string IDS_NIGHTMODE_TITLE_LABEL
        {
            get
            {
                return GetString("IDS_NIGHTMODE_TITLE_LABEL");
            }
        }
        public static string IDS_SHARE_CHOOSE_FORMAT
        {
            get
            {
                return GetString("IDS_SHARE_CHOOSE_FORMAT");
            }
        }
        public static string IDS_SHARE_ORIGINAL_DOC
        {
            get
            {
                return GetString("IDS_SHARE_ORIGINAL_DOC");
            }
        }
        /// <summary>
        /// Description keys pair with the share option keys around them, each resolved
        /// independently.
        /// </summary>
        public static string IDS_SHARE_ORIGINAL_DOC_DESC
        {
            get
            {
                return GetString("IDS_SHARE_ORIGINAL_DOC_DESC");
            }
        }
        public static string IDS_SHARE_FLATTENED_COPY
        {
            get
            {
                return GetString("IDS_SHARE_FLATTENED_COPY");
            }
        }
        public static string IDS_SHARE_FLATTENED_COPY_DESC
        {
            get
            {
                return GetString("IDS_SHARE_FLATTENED_COPY_DESC");
            }
        }
        public static string IDS_HOW_TO_STR
        {
            get
            {
                return GetString("IDS_HOW_TO_STR");
            }
        }
        public static string IDS_HOW_TO_DESC
        {
            get
            {
                return GetString("IDS_HOW_TO_DESC");
            }
        }
        public static string IDS_SHARE_FEEDBACK_STR
        {
            get
            {
                return GetString("IDS_SHARE_FEEDBACK_STR");
            }
        }
        public static string IDS_SHARE_FEEDBACK_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_SHARE_FEEDBACK_ACCESSIBILITY_STR");
            }
        }
        public static string IDS_SHARE_FEEDBACK_DESC
        {
            get
            {
                return GetString("IDS_SHARE_FEEDBACK_DESC");
            }
        }
        /// <summary>
        /// Platform-suffixed description key; it is still looked up and validated on every platform
        /// this class runs on.
        /// </summary>
        public static string IDS_SHARE_FEEDBACK_IOS_DESC
        {
            get
            {
                return GetString("IDS_SHARE_FEEDBACK_IOS_DESC");
            }
        }
        public static string IDS_HELP_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_HELP_COMMAND_LABEL");
            }
        }
        public static string IDS_FEEDBACK_STR
        {
            get
            {
                return GetString("IDS_FEEDBACK_STR");
            }
        }
        public static string IDS_PRIVACY_STR
        {
            get
            {
                return GetString("IDS_PRIVACY_STR");
            }
        }
        public static string IDS_LOADING_STR
        {
            get
            {
                return GetString("IDS_LOADING_STR");
            }
        }
        public static string IDS_LOADING_DESC
        {
            get
            {
                return GetString("IDS_LOADING_DESC");
            }
        }
        /// <summary>
        /// What's-new texts are fixed resource strings. Nothing here tracks which were shown.
        /// </summary>
        public static string IDS_WHATS_NEW_DESC
        {
            get
            {
                return GetString("IDS_WHATS_NEW_DESC");
            }
        }
        public static string IDS_WHATS_NEW_FOLDER
        {
            get
            {
                return GetString("IDS_WHATS_NEW_FOLDER");
            }
        }
        public static string IDS_HANDBOOK_STR
        {
            get
            {
                return GetString("IDS_HANDBOOK_STR");
            }
        }
        public static string IDS_FORUM_STR
        {
            get
            {
                return GetString("IDS_FORUM_STR");
            }
        }
        /// <summary>
        /// Select-all and deselect-all labels; selection state is not held here.
        /// </summary>
        public static string IDS_SELECT_ALL
        {
            get
            {
                return GetString("IDS_SELECT_ALL");
            }
        }
        public static string IDS_DESELECT_ALL
        {
            get
            {
                return GetString("IDS_DESELECT_ALL");
            }
        }
        public static string IDS_OUTBOX_ACTION_BAR_CLEAR_LIST_STR
        {
            get
            {
                return GetString("IDS_OUTBOX_ACTION_BAR_CLEAR_LIST_STR");
            }
        }
        public static string IDS_RECENTS_ACTION_BAR_CLEAR_LIST_STR
        {
            get
            {
                return GetString("IDS_RECENTS_ACTION_BAR_CLEAR_LIST_STR");
            }
        }
        /// <summary>
        /// Start of the ACTION_BAR keys, which are separate entries from the APPBAR keys further
        /// down.
        /// </summary>
        public static string IDS_ACTION_BAR_ALL_FILES_STR
        {
            get
            {
                return GetString("IDS_ACTION_BAR_ALL_FILES_STR");
            }
        }
        public static string IDS_ACTION_BAR_CREATE_FOLDER_STR
        {
            get
            {
                return GetString("IDS_ACTION_BAR_CREATE_FOLDER_STR");
            }
        }
        public static string IDS_ACTION_BAR_CONVERT_TO_PDF_STR
        {
            get
            {
                return GetString("IDS_ACTION_BAR_CONVERT_TO_PDF_STR");
            }
        }
        public static string IDS_ACTION_BAR_EXPORT_FROM_PDF_STR
        {
            get
            {
                return GetString("IDS_ACTION_BAR_EXPORT_FROM_PDF_STR");
            }
        }
        public static string IDS_ACTION_BAR_MOVE_TO_FOLDER_STR
        {
            get
            {
                return GetString("IDS_ACTION_BAR_MOVE_TO_FOLDER_STR");
            }
        }
        public static string IDS_ACTION_BAR_DELETE_STR
        {
            get
            {
                return GetString("IDS_ACTION_BAR_DELETE_STR");
            }
        }
        /// <summary>
        /// Folder-up accessibility text, a separate key from the back labels.
        /// </summary>
        public static string IDS_DOCUMENT_FOLDER_UP_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_DOCUMENT_FOLDER_UP_ACCESSIBILITY_STR");
            }
        }
        public static string IDS_ACTION_BAR_VIEW_MODES_STR
        {
            get
            {
                return GetString("IDS_ACTION_BAR_VIEW_MODES_STR");
            }
        }
        public static string IDS_ACTION_BAR_SEARCH_WITHIN_PDF_STR
        {
            get
            {
                return GetString("IDS_ACTION_BAR_SEARCH_WITHIN_PDF_STR");
            }
        }
        public static string IDS_ACTION_BAR_ADD_BOOKMARK_STR
        {
            get
            {
                return GetString("IDS_ACTION_BAR_ADD_BOOKMARK_STR");
            }
        }
        public static string IDS_ACTION_BAR_ADD_NOTE_STR
        {
            get
            {
                return GetString("IDS_ACTION_BAR_ADD_NOTE_STR");
            }
        }
        public static string IDS_ACTION_BAR_HIGHLIGHT_TEXT_STR
        {
            get
            {
                return GetString("IDS_ACTION_BAR_HIGHLIGHT_TEXT_STR");
            }
        }
        public static string IDS_ACTION_BAR_STRIKE_OUT_TEXT_STR
        {
            get
            {
                return GetString("IDS_ACTION_BAR_STRIKE_OUT_TEXT_STR");
            }
        }
        public static string IDS_ACTION_BAR_UNDERLINE_TEXT_STR
        {
            get
            {
                return GetString("IDS_ACTION_BAR_UNDERLINE_TEXT_STR");
            }
        }
        /// <summary>
        /// Each action-bar tool label is its own entry, even where a similar command label exists.
        /// </summary>
        public static string IDS_ACTION_BAR_ADD_TEXT_STR
        {
            get
            {
                return GetString("IDS_ACTION_BAR_ADD_TEXT_STR");
            }
        }
        public static string IDS_ACTION_BAR_FREEHAND_DRAWING_STR
        {
            get
            {
                return GetString("IDS_ACTION_BAR_FREEHAND_DRAWING_STR");
            }
        }
        public static string IDS_ACTION_BAR_UNDO_STR
        {
            get
            {
                return GetString("IDS_ACTION_BAR_UNDO_STR");
            }
        }
        public static string IDS_ACTION_BAR_REDO_STR
        {
            get
            {
                return GetString("IDS_ACTION_BAR_REDO_STR");
            }
        }
        public static string IDS_ACTION_BAR_ADD_SIGN_STR
        {
            get
            {
                return GetString("IDS_ACTION_BAR_ADD_SIGN_STR");
            }
        }
        /// <summary>
        /// Edit-mode title keys for separate cases, looked up one by one.
        /// </summary>
        public static string IDS_EDITMODE_TITLE_LABEL
        {
            get
            {
                return GetString("IDS_EDITMODE_TITLE_LABEL");
            }
        }
        public static string IDS_EDITMODE_LEGACY_PARAGRAPHS_TITLE_LABEL
        {
            get
            {
                return GetString("IDS_EDITMODE_LEGACY_PARAGRAPHS_TITLE_LABEL");
            }
        }
        public static string IDS_EDITMODE_ADJUST_ZOOM_TITLE_LABEL
        {
            get
            {
                return GetString("IDS_EDITMODE_ADJUST_ZOOM_TITLE_LABEL");
            }
        }
        /// <summary>
        /// Snippet keys come in singular and plural forms; the caller picks one by count.
        /// </summary>
        public static string IDS_SNIPPET_PAGES_STR
        {
            get
            {
                return GetString("IDS_SNIPPET_PAGES_STR");
            }
        }
        public static string IDS_SNIPPET_RESULT_STR
        {
            get
            {
                return GetString("IDS_SNIPPET_RESULT_STR");
            }
        }
        public static string IDS_SNIPPET_RESULTS_STR
        {
            get
            {
                return GetString("IDS_SNIPPET_RESULTS_STR");
            }
        }
        public static string IDS_SNIPPET_SEARCH_IN_PROGRESS_STR
        {
            get
            {
                return GetString("IDS_SNIPPET_SEARCH_IN_PROGRESS_STR");
            }
        }
        /// <summary>
        /// The RESULTS_FOUND and RESULT_FOUND keys differ only by an S, so the literals must be
        /// kept exact.
        /// </summary>
        public static string IDS_SNIPPET_SEARCH_RESULTS_FOUND_STR
        {
            get
            {
                return GetString("IDS_SNIPPET_SEARCH_RESULTS_FOUND_STR");
            }
        }
        public static string IDS_SNIPPET_SEARCH_RESULT_FOUND_STR
        {
            get
            {
                return GetString("IDS_SNIPPET_SEARCH_RESULT_FOUND_STR");
            }
        }
        public static string IDS_PAGE_STR
        {
            get
            {
                return GetString("IDS_PAGE_STR");
            }
        }
        /// <summary>
        /// Byte-size text; the KB and MB variants appear later. Unit choice and number formatting
        /// happen elsewhere.
        /// </summary>
        public static string IDS_SIZE_IN_BYTES_STR
        {
            get
            {
                return GetString("IDS_SIZE_IN_BYTES_STR");
            }
        }
        public static string IDS_TELLINK_CHOOSER_TEXT_STR
        {
            get
            {
                return GetString("IDS_TELLINK_CHOOSER_TEXT_STR");
            }
        }
        public static string IDS_FILEOPEN_DELETE_CONTEXTMENU
        {
            get
            {
                return GetString("IDS_FILEOPEN_DELETE_CONTEXTMENU");
            }
        }
        /// <summary>
        /// The shared and not-shared texts are separate keys.
        /// </summary>
        public static string IDS_CLOUD_A_COM_SHARED_TEXT
        {
            get
            {
                return GetString("IDS_CLOUD_A_COM_SHARED_TEXT");
            }
        }
        public static string IDS_CLOUD_A_COM_NOT_SHARED_TEXT
        {
            get
            {
                return GetString("IDS_CLOUD_A_COM_NOT_SHARED_TEXT");
            }
        }
        public static string IDS_UNSPECIFIED_ERROR
        {
            get
            {
                return GetString("IDS_UNSPECIFIED_ERROR");
            }
        }
        /// <summary>
        /// Section headings for navigation groups, each an independent string.
        /// </summary>
        public static string IDS_PLACES_SECTION
        {
            get
            {
                return GetString("IDS_PLACES_SECTION");
            }
        }
        public static string IDS_RECENT_SECTION
        {
            get
            {
                return GetString("IDS_RECENT_SECTION");
            }
        }
        public static string IDS_MYACCOUNT_SECTION
        {
            get
            {
                return GetString("IDS_MYACCOUNT_SECTION");
            }
        }
        public static string IDS_HELP_SECTION
        {
            get
            {
                return GetString("IDS_HELP_SECTION");
            }
        }
        /// <summary>
        /// Label and description pairs for storage places; each half is its own lookup.
        /// </summary>
        public static string IDS_PHONE_LABEL
        {
            get
            {
                return GetString("IDS_PHONE_LABEL");
            }
        }
        public static string IDS_PHONE_DESCRIPTION
        {
            get
            {
                return GetString("IDS_PHONE_DESCRIPTION");
            }
        }
        public static string IDS_SDCARD_LABEL
        {
            get
            {
                return GetString("IDS_SDCARD_LABEL");
            }
        }
        public static string IDS_SDCARD_DESCRIPTION
        {
            get
            {
                return GetString("IDS_SDCARD_DESCRIPTION");
            }
        }
        /// <summary>
        /// Looked up under its literal as written; there is no label counterpart key next to it.
        /// </summary>
        public static string IDS_RALLELIO_DESCRIPTION
        {
            get
            {
                return GetString("IDS_RALLELIO_DESCRIPTION");
            }
        }
        public static string IDS_ONEDRIVE_LABEL
        {
            get
            {
                return GetString("IDS_ONEDRIVE_LABEL");
            }
        }
        public static string IDS_ONEDRIVE_DESCRIPTION
        {
            get
            {
                return GetString("IDS_ONEDRIVE_DESCRIPTION");
            }
        }
        public static string IDS_ADOBE_ID_COLON
        {
            get
            {
                return GetString("IDS_ADOBE_ID_COLON");
            }
        }
        /// <summary>
        /// Start of the APPBAR keys, distinct entries from the ACTION_BAR keys even where the
        /// wording matches.
        /// </summary>
        public static string IDS_APPBAR_SEARCH
        {
            get
            {
                return GetString("IDS_APPBAR_SEARCH");
            }
        }
        public static string IDS_APPBAR_SELECT
        {
            get
            {
                return GetString("IDS_APPBAR_SELECT");
            }
        }
        public static string IDS_APPBAR_CLEAR_RECENT
        {
            get
            {
                return GetString("IDS_APPBAR_CLEAR_RECENT");
            }
        }
        public static string IDS_APPBAR_REGISTER
        {
            get
            {
                return GetString("IDS_APPBAR_REGISTER");
            }
        }
        public static string IDS_APPBAR_SETTINGS
        {
            get
            {
                return GetString("IDS_APPBAR_SETTINGS");
            }
        }
        /// <summary>
        /// Sign-in and sign-out labels; sign-in state is not tracked here.
        /// </summary>
        public static string IDS_APPBAR_ONEDRIVE_SIGNIN
        {
            get
            {
                return GetString("IDS_APPBAR_ONEDRIVE_SIGNIN");
            }
        }
        public static string IDS_APPBAR_ONEDRIVE_SIGNOUT
        {
            get
            {
                return GetString("IDS_APPBAR_ONEDRIVE_SIGNOUT");
            }
        }
        public static string IDS_APPBAR_EXPORT_PDF
        {
            get
            {
                return GetString("IDS_APPBAR_EXPORT_PDF");
            }
        }
        public static string IDS_APPBAR_VIEW_MODES
        {
            get
            {
                return GetString("IDS_APPBAR_VIEW_MODES");
            }
        }
        public static string IDS_APPBAR_FIND
        {
            get
            {
                return GetString("IDS_APPBAR_FIND");
            }
        }
        public static string IDS_APPBAR_COMMENT
        {
            get
            {
                return GetString("IDS_APPBAR_COMMENT");
            }
        }
        public static string IDS_APPBAR_COMMENT_NOTE
        {
            get
            {
                return GetString("IDS_APPBAR_COMMENT_NOTE");
            }
        }
        /// <summary>
        /// Comment tool labels under APPBAR, separate from the command labels and instructions
        /// elsewhere.
        /// </summary>
        public static string IDS_APPBAR_COMMENT_HIGHLIGHT
        {
            get
            {
                return GetString("IDS_APPBAR_COMMENT_HIGHLIGHT");
            }
        }
        public static string IDS_APPBAR_COMMENT_STRIKEOUT
        {
            get
            {
                return GetString("IDS_APPBAR_COMMENT_STRIKEOUT");
            }
        }
        public static string IDS_APPBAR_COMMENT_UNDERLINE
        {
            get
            {
                return GetString("IDS_APPBAR_COMMENT_UNDERLINE");
            }
        }
        public static string IDS_APPBAR_SAVE
        {
            get
            {
                return GetString("IDS_APPBAR_SAVE");
            }
        }
        public static string IDS_APPBAR_SAVE_AS
        {
            get
            {
                return GetString("IDS_APPBAR_SAVE_AS");
            }
        }
        public static string IDS_APPBAR_SHARE
        {
            get
            {
                return GetString("IDS_APPBAR_SHARE");
            }
        }
        public static string IDS_APPBAR_BOOKMARKS
        {
            get
            {
                return GetString("IDS_APPBAR_BOOKMARKS");
            }
        }
        public static string IDS_APPBAR_LOCKED
        {
            get
            {
                return GetString("IDS_APPBAR_LOCKED");
            }
        }
        /// <summary>
        /// Context-menu key, separate from IDS_COMMAND_REMOVE_FROM_RECENT further down.
        /// </summary>
        public static string IDS_CONTEXT_REMOVE_FROM_RECENT
        {
            get
            {
                return GetString("IDS_CONTEXT_REMOVE_FROM_RECENT");
            }
        }
        public static string IDS_NO_SD_CARD_ERROR
        {
            get
            {
                return GetString("IDS_NO_SD_CARD_ERROR");
            }
        }
        public static string IDS_SESSION_EXPIRED
        {
            get
            {
                return GetString("IDS_SESSION_EXPIRED");
            }
        }
        /// <summary>
        /// Start of the save-as keys. Errors, labels and buttons each have their own entries.
        /// </summary>
        public static string IDS_SAVEAS_FOLDER_ERR
        {
            get
            {
                return GetString("IDS_SAVEAS_FOLDER_ERR");
            }
        }
        public static string IDS_SAVEAS_SAME_FILE_ERR
        {
            get
            {
                return GetString("IDS_SAVEAS_SAME_FILE_ERR");
            }
        }
        public static string IDS_SAVEAS_IN_USE_MESSAGE
        {
            get
            {
                return GetString("IDS_SAVEAS_IN_USE_MESSAGE");
            }
        }
        public static string IDS_SAVEAS_BAD_EXTENSION_MESSAGE
        {
            get
            {
                return GetString("IDS_SAVEAS_BAD_EXTENSION_MESSAGE");
            }
        }
        public static string IDS_SAVEAS_TITLE
        {
            get
            {
                return GetString("IDS_SAVEAS_TITLE");
            }
        }
        /// <summary>
        /// Replace text is a plain string; confirmation handling lives elsewhere.
        /// </summary>
        public static string IDS_SAVEAS_REPLACE
        {
            get
            {
                return GetString("IDS_SAVEAS_REPLACE");
            }
        }
        public static string IDS_SAVEAS_FILE_NAME
        {
            get
            {
                return GetString("IDS_SAVEAS_FILE_NAME");
            }
        }
        public static string IDS_SAVEAS_SAVE_TO
        {
            get
            {
                return GetString("IDS_SAVEAS_SAVE_TO");
            }
        }
        public static string IDS_SAVEAS_ALERT_TITLE
        {
            get
            {
                return GetString("IDS_SAVEAS_ALERT_TITLE");
            }
        }
        /// <summary>
        /// Hint text for the file-name field; no name checking happens here.
        /// </summary>
        public static string IDS_SAVEAS_FILE_NAME_HINT
        {
            get
            {
                return GetString("IDS_SAVEAS_FILE_NAME_HINT");
            }
        }
        public static string IDS_SAVEAS_BUTTON_SAVE
        {
            get
            {
                return GetString("IDS_SAVEAS_BUTTON_SAVE");
            }
        }
        public static string IDS_SAVEAS_BUTTON_CANCEL
        {
            get
            {
                return GetString("IDS_SAVEAS_BUTTON_CANCEL");
            }
        }
        public static string IDS_SAVEAS_BUTTON_YES
        {
            get
            {
                return GetString("IDS_SAVEAS_BUTTON_YES");
            }
        }
        public static string IDS_SAVEAS_BUTTON_NO
        {
            get
            {
                return GetString("IDS_SAVEAS_BUTTON_NO");
            }
        }
        public static string IDS_SAVEAS_BUTTON_CLOSE_ALERT
        {
            get
            {
                return GetString("IDS_SAVEAS_BUTTON_CLOSE_ALERT");
            }
        }
        /// <summary>
        /// Action-bar image label, listed away from the other ACTION_BAR keys but working the same
        /// way.
        /// </summary>
        public static string IDS_ACTION_BAR_ADD_IMAGE_STR
        {
            get
            {
                return GetString("IDS_ACTION_BAR_ADD_IMAGE_STR");
            }
        }
        public static string IDS_QUIT_CONFIRMATION_STR
        {
            get
            {
                return GetString("IDS_QUIT_CONFIRMATION_STR");
            }
        }
        public static string IDS_QUIT_STR
        {
            get
            {
                return GetString("IDS_QUIT_STR");
            }
        }
        public static string IDS_SELECT_IMAGE_STR
        {
            get
            {
                return GetString("IDS_SELECT_IMAGE_STR");
            }
        }
        public static string IDS_DISCARD_IMAGE_STR
        {
            get
            {
                return GetString("IDS_DISCARD_IMAGE_STR");
            }
        }
        /// <summary>
        /// Discard title and message keys come in edits and scan pairs.
        /// </summary>
        public static string IDS_DISCARD_EDITS_TITLE_STR
        {
            get
            {
                return GetString("IDS_DISCARD_EDITS_TITLE_STR");
            }
        }
        public static string IDS_DISCARD_SCAN_TITLE_STR
        {
            get
            {
                return GetString("IDS_DISCARD_SCAN_TITLE_STR");
            }
        }
        public static string IDS_DISCARD_EDITS_MESSAGE_STR
        {
            get
            {
                return GetString("IDS_DISCARD_EDITS_MESSAGE_STR");
            }
        }
        public static string IDS_DISCARD_SCAN_MESSAGE_STR
        {
            get
            {
                return GetString("IDS_DISCARD_SCAN_MESSAGE_STR");
            }
        }
        /// <summary>
        /// Error texts for invalid images and missing files; detection is done elsewhere.
        /// </summary>
        public static string IDS_INVALID_IMAGE_ERROR_MESSAGE_STR
        {
            get
            {
                return GetString("IDS_INVALID_IMAGE_ERROR_MESSAGE_STR");
            }
        }
        public static string IDS_MISSING_FILE_ERROR_MESSAGE_STR
        {
            get
            {
                return GetString("IDS_MISSING_FILE_ERROR_MESSAGE_STR");
            }
        }
        public static string IDS_PREVIEW_ACTION_BAR_TITLE
        {
            get
            {
                return GetString("IDS_PREVIEW_ACTION_BAR_TITLE");
            }
        }
        /// <summary>
        /// Accessibility forms of the tool commands, one key each.
        /// </summary>
        public static string IDS_THICKNESS_COMMAND_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_THICKNESS_COMMAND_ACCESSIBILITY_STR");
            }
        }
        public static string IDS_CLEAR_COMMAND_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_CLEAR_COMMAND_ACCESSIBILITY_STR");
            }
        }
        public static string IDS_COLOR_COMMAND_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_COLOR_COMMAND_ACCESSIBILITY_STR");
            }
        }
        public static string IDS_SAVE_COMMAND_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_SAVE_COMMAND_ACCESSIBILITY_STR");
            }
        }
        /// <summary>
        /// Undo and redo not-available titles are separate from the undo and redo labels.
        /// </summary>
        public static string IDS_UNDO_NOT_AVAILABLE_TITLE
        {
            get
            {
                return GetString("IDS_UNDO_NOT_AVAILABLE_TITLE");
            }
        }
        public static string IDS_REDO_NOT_AVAILABLE_TITLE
        {
            get
            {
                return GetString("IDS_REDO_NOT_AVAILABLE_TITLE");
            }
        }
        /// <summary>
        /// Warning text only; nothing here checks the build type.
        /// </summary>
        public static string IDS_PRERELEASE_BUILD_WARNING_STR
        {
            get
            {
                return GetString("IDS_PRERELEASE_BUILD_WARNING_STR");
            }
        }
        public static string IDS_ADOBE_AIR_AD_CONTENT_DESCRIPTION
        {
            get
            {
                return GetString("IDS_ADOBE_AIR_AD_CONTENT_DESCRIPTION");
            }
        }
        /// <summary>
        /// Start of the SWITCHER_ENTRY keys, each a separate title lookup.
        /// </summary>
        public static string IDS_SWITCHER_ENTRY_HOME_TITLE
        {
            get
            {
                return GetString("IDS_SWITCHER_ENTRY_HOME_TITLE");
            }
        }
        public static string IDS_SWITCHER_ENTRY_VIEWER_TITLE
        {
            get
            {
                return GetString("IDS_SWITCHER_ENTRY_VIEWER_TITLE");
            }
        }
        public static string IDS_SWITCHER_ENTRY_COMMENTS_TITLE
        {
            get
            {
                return GetString("IDS_SWITCHER_ENTRY_COMMENTS_TITLE");
            }
        }
        public static string IDS_SWITCHER_ENTRY_CREATEPDF_TITLE
        {
            get
            {
                return GetString("IDS_SWITCHER_ENTRY_CREATEPDF_TITLE");
            }
        }
        public static string IDS_SWITCHER_ENTRY_EDITPDF_TITLE
        {
            get
            {
                return GetString("IDS_SWITCHER_ENTRY_EDITPDF_TITLE");
            }
        }
        
        public static string IDS_SWITCHER_ENTRY_EXPORTPDF_TITLE
        {
            get
            {
                return GetString("IDS_SWITCHER_ENTRY_EXPORTPDF_TITLE");
            }
        }
        public static string IDS_SWITCHER_ENTRY_FILLANDSIGN_TITLE
        {
            get
            {
                return GetString("IDS_SWITCHER_ENTRY_FILLANDSIGN_TITLE");
            }
        }

        public static string IDS_SWITCHER_ENTRY_ORGANIZE_PAGES_TITLE
        {
            get
            {
                return GetString("IDS_SWITCHER_ENTRY_ORGANIZE_PAGES_TITLE");
            }
        }

        /// <summary>
        /// Lower-case key without a prefix. The literal must match the resource name exactly as
        /// written.
        /// </summary>
        public static string switcher_close
        {
            get
            {
                return GetString("switcher_close");
            }
        }

        /// <summary>
        /// Clear-recents message, OK and title texts are three entries.
        /// </summary>
        public static string IDS_CLEAR_RECENTS_MESSAGE_STR
        {
            get
            {
                return GetString("IDS_CLEAR_RECENTS_MESSAGE_STR");
            }
        }

        public static string IDS_CLEAR_RECENTS_OK_STR
        {
            get
            {
                return GetString("IDS_CLEAR_RECENTS_OK_STR");
            }
        }

        public static string IDS_CLEAR_RECENTS_TITLE_STR
        {
            get
            {
                return GetString("IDS_CLEAR_RECENTS_TITLE_STR");
            }
        }

        public static string IDS_REMOVE_RECENT_TITLE_STR
        {
            get
            {
                return GetString("IDS_REMOVE_RECENT_TITLE_STR");
            }
        }

        /// <summary>
        /// Single and multiple removal messages; the caller picks one by count.
        /// </summary>
        public static string IDS_REMOVE_ONE_RECENT_FILE_MESSAGE_STR
        {
            get
            {
                return GetString("IDS_REMOVE_ONE_RECENT_FILE_MESSAGE_STR");
            }
        }

        public static string IDS_REMOVE_MULTIPLE_RECENT_FILES_MESSAGE_STR
        {
            get
            {
                return GetString("IDS_REMOVE_MULTIPLE_RECENT_FILES_MESSAGE_STR");
            }
        }

        /// <summary>
        /// Second lower-case key; keep its spelling the same as the resource entry.
        /// </summary>
        public static string switcher_open
        {
            get
            {
                return GetString("switcher_open");
            }
        }
        /// <summary>
        /// ERROR_ keys distinct from the similar ERR_ keys later, such as IDS_ERR_UNSUPPORTED_XFA.
        /// </summary>
        public static string IDS_ERROR_UNSUPPORTED_XFA
        {
            get
            {
                return GetString("IDS_ERROR_UNSUPPORTED_XFA");
            }
        }
        public static string IDS_ERROR_UNSUPPORTED_PORTFOLIO
        {
            get
            {
                return GetString("IDS_ERROR_UNSUPPORTED_PORTFOLIO");
            }
        }
        public static string IDS_ERROR_UNSUPPORTED_POLICY_PROTECTED
        {
            get
            {
                return GetString("IDS_ERROR_UNSUPPORTED_POLICY_PROTECTED");
            }
        }
        public static string IDS_ERROR_UNSUPPORTED_PASSWORD_PROTECTED
        {
            get
            {
                return GetString("IDS_ERROR_UNSUPPORTED_PASSWORD_PROTECTED");
            }
        }

        /// <summary>
        /// Key spelled as written, and the literal repeats that spelling exactly.
        /// </summary>
        public static string IDS_DIALOG_FRAGMENT_PROGRES_BAR_MESSAGE
        {
            get
            {
                return GetString("IDS_DIALOG_FRAGMENT_PROGRES_BAR_MESSAGE");
            }
        }
        public static string IDS_UNSUPPORTED_FILE_FORMAT_ERROR
        {
            get
            {
                return GetString("IDS_UNSUPPORTED_FILE_FORMAT_ERROR");
            }
        }
        /// <summary>
        /// Key spelled as written; editing the property name alone would not change the literal it
        /// looks up.
        /// </summary>
        public static string IDS_FLOATIING_ACTION_BUTTON_FOR_DOCUMENTS_CLOUD_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_FLOATIING_ACTION_BUTTON_FOR_DOCUMENTS_CLOUD_ACCESSIBILITY_STR");
            }
        }
        public static string IDS_FLOATIING_ACTION_BUTTON_FOR_RECENTS_ACCESSIBILITY_STR
        {
            get
            {
                return GetString("IDS_FLOATIING_ACTION_BUTTON_FOR_RECENTS_ACCESSIBILITY_STR");
            }
        }
        public static string IDS_ORGANIZE_PAGES_GENERIC_ERROR_STRING
        {
            get
            {
                return GetString("IDS_ORGANIZE_PAGES_GENERIC_ERROR_STRING");
            }
        }
        public static string IDS_LOCAL_EMPTY_FOLDER_STR
        {
            get
            {
                return GetString("IDS_LOCAL_EMPTY_FOLDER_STR");
            }
        }
        public static string IDS_LOCAL_FILE_BROWSER_RECENTS_TITLE
        {
            get
            {
                return GetString("IDS_LOCAL_FILE_BROWSER_RECENTS_TITLE");
            }
        }
        public static string IDS_LOCAL_FILE_BROWSER_CLOUD_TITLE
        {
            get
            {
                return GetString("IDS_LOCAL_FILE_BROWSER_CLOUD_TITLE");
            }
        }
        /// <summary>
        /// Default accessibility text for tabs, a single fixed string.
        /// </summary>
        public static string IDS_DOCUMENTS_TABS_DEFAULT_ACCESSIBILITY_STRING
        {
            get
            {
                return GetString("IDS_DOCUMENTS_TABS_DEFAULT_ACCESSIBILITY_STRING");
            }
        }

        /// <summary>
        /// Purchase-not-allowed message and title keys are separate, and store-specific variants
        /// follow.
        /// </summary>
        public static string IDS_PURCHASE_NOT_ALLOWED_ERROR_MESSAGE
        {
            get
            {
                return GetString("IDS_PURCHASE_NOT_ALLOWED_ERROR_MESSAGE");
            }
        }

        public static string IDS_GOOGLE_PLAY_ALREADY_SUBSCRIBED_DIALOG_TITLE
        {
            get
            {
                return GetString("IDS_GOOGLE_PLAY_ALREADY_SUBSCRIBED_DIALOG_TITLE");
            }
        }

        public static string IDS_GOOGLE_PLAY_ALREADY_SUBSCRIBED_DIALOG_MESSAGE
        {
            get
            {
                return GetString("IDS_GOOGLE_PLAY_ALREADY_SUBSCRIBED_DIALOG_MESSAGE");
            }
        }

        public static string IDS_GOOGLE_PLAY_PURCHASE_NOT_ALLOWED_DIALOG_TITLE
        {
            get
            {
                return GetString("IDS_GOOGLE_PLAY_PURCHASE_NOT_ALLOWED_DIALOG_TITLE");
            }
        }

        public static string IDS_GOOGLE_PLAY_PURCHASE_NOT_ALLOWED_DIALOG_MESSAGE
        {
            get
            {
                return GetString("IDS_GOOGLE_PLAY_PURCHASE_NOT_ALLOWED_DIALOG_MESSAGE");
            }
        }

        public static string IDS_PURCHASE_NOT_ALLOWED_ERROR_TITLE
        {
            get
            {
                return GetString("IDS_PURCHASE_NOT_ALLOWED_ERROR_TITLE");
            }
        }

        /// <summary>
        /// Previous and next app-bar labels, separate from the widget toolbar keys.
        /// </summary>
        public static string IDS_APPBAR_PREVIOUS
        {
            get
            {
                return GetString("IDS_APPBAR_PREVIOUS");
            }
        }
        public static string IDS_APPBAR_NEXT
        {
            get
            {
                return GetString("IDS_APPBAR_NEXT");
            }
        }
        public static string IDS_APPBAR_NOT_FOUND_TITLE
        {
            get
            {
                return GetString("IDS_APPBAR_NOT_FOUND_TITLE");
            }
        }
        public static string IDS_APPBAR_NOT_FOUND_MESSAGE
        {
            get
            {
                return GetString("IDS_APPBAR_NOT_FOUND_MESSAGE");
            }
        }

        /// <summary>
        /// Start of the COMMAND_ keys, distinct from the similarly worded labels elsewhere.
        /// </summary>
        public static string IDS_COMMAND_DELETE_FILE
        {
            get
            {
                return GetString("IDS_COMMAND_DELETE_FILE");
            }
        }
        
        public static string IDS_COMMAND_SAVE_AS
        {
            get
            {
                return GetString("IDS_COMMAND_SAVE_AS");
            }
        }
        
        public static string IDS_COMMAND_CONVERT
        {
            get
            {
                return GetString("IDS_COMMAND_CONVERT");
            }
        }
        
        public static string IDS_COMMAND_EXPORT
        {
            get
            {
                return GetString("IDS_COMMAND_EXPORT");
            }
        }
        
        public static string IDS_COMMAND_UPLOAD
        {
            get
            {
                return GetString("IDS_COMMAND_UPLOAD");
            }
        }
        
        public static string IDS_COMMAND_SHARE
        {
            get
            {
                return GetString("IDS_COMMAND_SHARE");
            }
        }

        public static string IDS_COMMAND_DELETE_FOLDER
        {
            get
            {
                return GetString("IDS_COMMAND_DELETE_FOLDER");
            }
        }

        /// <summary>
        /// Trailing whitespace after this property does not matter; the lookup works like the rest.
        /// </summary>
        public static string IDS_COMMAND_REMOVE_FROM_RECENT
        {
            get
            {
                return GetString("IDS_COMMAND_REMOVE_FROM_RECENT");
            }
        }            

        /// <summary>
        /// Authorisation texts for single and multiple shares are separate keys.
        /// </summary>
        public static string IDS_CLOUD_SHARE_SINGLE_AUTH_STR
        {
            get
            {
                return GetString("IDS_CLOUD_SHARE_SINGLE_AUTH_STR");
            }
        }

        public static string IDS_CLOUD_SHARE_MULTIPLE_AUTH_STR
        {
            get
            {
                return GetString("IDS_CLOUD_SHARE_MULTIPLE_AUTH_STR");
            }
        }

        public static string IDS_CLOUD_SHARE_ALLOW_BUTTON_STR
        {
            get
            {
                return GetString("IDS_CLOUD_SHARE_ALLOW_BUTTON_STR");
            }
        }
        
        /// <summary>
        /// Email subject and message keys in single and multiple forms; four entries in all.
        /// </summary>
        public static string IDS_CLOUD_SHARE_SINGLE_EMAIL_SUBJECT
        {
            get
            {
                return GetString("IDS_CLOUD_SHARE_SINGLE_EMAIL_SUBJECT");
            }
        }

        public static string IDS_CLOUD_SHARE_MULTIPLE_EMAIL_SUBJECT
        {
            get
            {
                return GetString("IDS_CLOUD_SHARE_MULTIPLE_EMAIL_SUBJECT");
            }
        }
        
        public static string IDS_CLOUD_SHARE_SINGLE_EMAIL_MESSAGE
        {
            get
            {
                return GetString("IDS_CLOUD_SHARE_SINGLE_EMAIL_MESSAGE");
            }
        }

        public static string IDS_CLOUD_SHARE_MULTIPLE_EMAIL_MESSAGE
        {
            get
            {
                return GetString("IDS_CLOUD_SHARE_MULTIPLE_EMAIL_MESSAGE");
            }
        }

        public static string IDS_CLOUD_SHARE_WEBPAGE_SUBJECT
        {
            get
            {
                return GetString("IDS_CLOUD_SHARE_WEBPAGE_SUBJECT");
            }
        }

        /// <summary>
        /// Start of cloud share progress keys: generating, exporting, creating and uploading each
        /// have their own in-progress, done and error entries.
        /// </summary>
        public static string IDS_CLOUD_SHARE_GENERATING_LINK
        {
            get
            {
                return GetString("IDS_CLOUD_SHARE_GENERATING_LINK");
            }
        }
        
        public static string IDS_CLOUD_SHARE_EXPORTING_PDF
        {
            get
            {
                return GetString("IDS_CLOUD_SHARE_EXPORTING_PDF");
            }
        }

        public static string IDS_CLOUD_SHARE_EXPORTED_PDF
        {
            get
            {
                return GetString("IDS_CLOUD_SHARE_EXPORTED_PDF");
            }
        }

        public static string IDS_CLOUD_SHARE_EXPORT_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_SHARE_EXPORT_ERROR");
            }
        }

        public static string IDS_CLOUD_SHARE_CREATING_PDF
        {
            get
            {
                return GetString("IDS_CLOUD_SHARE_CREATING_PDF");
            }
        }

        public static string IDS_CLOUD_SHARE_CREATED_PDF
        {
            get
            {
                return GetString("IDS_CLOUD_SHARE_CREATED_PDF");
            }
        }

        public static string IDS_CLOUD_SHARE_CREATE_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_SHARE_CREATE_ERROR");
            }
        }
        
        /// <summary>
        /// Progress text only; no waiting or converting happens here.
        /// </summary>
        public static string IDS_CLOUD_WAITING_PROGRESS_TEXT
        {
            get
            {
                return GetString("IDS_CLOUD_WAITING_PROGRESS_TEXT");
            }
        }

        public static string IDS_CLOUD_CONVERTING_PROGRESS_TEXT
        {
            get
            {
                return GetString("IDS_CLOUD_CONVERTING_PROGRESS_TEXT");
            }
        }
        
        public static string IDS_CLOUD_UPLOADING_PROGRESS_TEXT
        {
            get
            {
                return GetString("IDS_CLOUD_UPLOADING_PROGRESS_TEXT");
            }
        }

        public static string IDS_CLOUD_SHARE_UPLOADING_PDF
        {
            get
            {
                return GetString("IDS_CLOUD_SHARE_UPLOADING_PDF");
            }
        }

        public static string IDS_CLOUD_SHARE_UPLOADED_PDF
        {
            get
            {
                return GetString("IDS_CLOUD_SHARE_UPLOADED_PDF");
            }
        }

        public static string IDS_CLOUD_SHARE_UPLOAD_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_SHARE_UPLOAD_ERROR");
            }
        }
        
        public static string IDS_CLOUD_SAVED_PDF
        {
            get
            {
                return GetString("IDS_CLOUD_SAVED_PDF");
            }
        }

        public static string IDS_CLOUD_SAVE_ERROR
        {
            get
            {
                return GetString("IDS_CLOUD_SAVE_ERROR");
            }
        }
        
        public static string IDS_CLOUD_SAVING_PROGRESS_TEXT
        {
            get
            {
                return GetString("IDS_CLOUD_SAVING_PROGRESS_TEXT");
            }
        }

        /// <summary>
        /// Upload dialog text, a separate entry from the upload progress keys.
        /// </summary>
        public static string IDS_CLOUD_UPLOAD_DIALOG_STR
        {
            get
            {
                return GetString("IDS_CLOUD_UPLOAD_DIALOG_STR");
            }
        }

        public static string IDS_CLOUD_UNAUTHORIZED
        {
            get
            {
                return GetString("IDS_CLOUD_UNAUTHORIZED");
            }
        }

        /// <summary>
        /// One key covers file or files, as its name reads; no count-based choice is made here.
        /// </summary>
        public static string IDS_DELETING_FILE_OR_FILES
        {
            get
            {
                return GetString("IDS_DELETING_FILE_OR_FILES");
            }
        }

        public static string IDS_MIGRATING_USER_DATA_MESSAGE
        {
            get
            {
                return GetString("IDS_MIGRATING_USER_DATA_MESSAGE");
            }
        }
        
        /// <summary>
        /// Start of the tool instruction keys. Touch and mouse variants follow as separate entries.
        /// </summary>
        public static string IDS_ADDSTICKYNOTE_INSTRUCTION
        {
            get
            {
                return GetString("IDS_ADDSTICKYNOTE_INSTRUCTION");
            }
        }
        
        public static string IDS_HIGHLIGHT_INSTRUCTION
        {
            get
            {
                return GetString("IDS_HIGHLIGHT_INSTRUCTION");
            }
        }
        
        public static string IDS_STRIKEOUT_INSTRUCTION
        {
            get
            {
                return GetString("IDS_STRIKEOUT_INSTRUCTION");
            }
        }
        
        public static string IDS_UNDERLINE_INSTRUCTION
        {
            get
            {
                return GetString("IDS_UNDERLINE_INSTRUCTION");
            }
        }
        
        public static string IDS_ADDTEXTTOOL_INSTRUCTION
        {
            get
            {
                return GetString("IDS_ADDTEXTTOOL_INSTRUCTION");
            }
        }
        
        public static string IDS_PENCILTOOL_INSTRUCTION
        {
            get
            {
                return GetString("IDS_PENCILTOOL_INSTRUCTION");
            }
        }
        
        public static string IDS_INKSIGNATURE_INSTRUCTION
        {
            get
            {
                return GetString("IDS_INKSIGNATURE_INSTRUCTION");
            }
        }

        /// <summary>
        /// Mouse variants mirror the keys above with a _FOR_MOUSE suffix. Choosing between touch
        /// and mouse happens elsewhere.
        /// </summary>
        public static string IDS_ADDSTICKYNOTE_INSTRUCTION_FOR_MOUSE
        {
            get
            {
                return GetString("IDS_ADDSTICKYNOTE_INSTRUCTION_FOR_MOUSE");
            }
        }
        
        public static string IDS_HIGHLIGHT_INSTRUCTION_FOR_MOUSE
        {
            get
            {
                return GetString("IDS_HIGHLIGHT_INSTRUCTION_FOR_MOUSE");
            }
        }
        
        public static string IDS_STRIKEOUT_INSTRUCTION_FOR_MOUSE
        {
            get
            {
                return GetString("IDS_STRIKEOUT_INSTRUCTION_FOR_MOUSE");
            }
        }
        
        public static string IDS_UNDERLINE_INSTRUCTION_FOR_MOUSE
        {
            get
            {
                return GetString("IDS_UNDERLINE_INSTRUCTION_FOR_MOUSE");
            }
        }
        
        public static string IDS_ADDTEXTTOOL_INSTRUCTION_FOR_MOUSE
        {
            get
            {
                return GetString("IDS_ADDTEXTTOOL_INSTRUCTION_FOR_MOUSE");
            }
        }
        
        public static string IDS_PENCILTOOL_INSTRUCTION_FOR_MOUSE
        {
            get
            {
                return GetString("IDS_PENCILTOOL_INSTRUCTION_FOR_MOUSE");
            }
        }
        
        public static string IDS_INKSIGNATURE_INSTRUCTION_FOR_MOUSE
        {
            get
            {
                return GetString("IDS_INKSIGNATURE_INSTRUCTION_FOR_MOUSE");
            }
        }
        
        /// <summary>
        /// Accessibility labels for the same tools, separate from both instruction sets.
        /// </summary>
        public static string IDS_STICKYNOTE_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_STICKYNOTE_ACCESSIBILITY_LABEL");
            }
        }
        
        public static string IDS_HIGHLIGHT_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_HIGHLIGHT_ACCESSIBILITY_LABEL");
            }
        }
        
        public static string IDS_STRIKEOUT_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_STRIKEOUT_ACCESSIBILITY_LABEL");
            }
        }
        
        public static string IDS_UNDERLINE_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_UNDERLINE_ACCESSIBILITY_LABEL");
            }
        }
        
        public static string IDS_ADDTEXT_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_ADDTEXT_ACCESSIBILITY_LABEL");
            }
        }
        
        public static string IDS_FREEHAND_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_FREEHAND_ACCESSIBILITY_LABEL");
            }
        }
        
        public static string IDS_SIGNATURE_ACCESSIBILITY_LABEL
        {
            get
            {
                return GetString("IDS_SIGNATURE_ACCESSIBILITY_LABEL");
            }
        }

        /// <summary>
        /// Migration report keys; the report contents are assembled elsewhere.
        /// </summary>
        public static string IDS_MIGRATION_REPORT_NOTIFICATION_TOAST_MSG
        {
            get
            {
                return GetString("IDS_MIGRATION_REPORT_NOTIFICATION_TOAST_MSG");
            }
        }

        public static string IDS_MIGRATION_REPORT_HEADER
        {
            get
            {
                return GetString("IDS_MIGRATION_REPORT_HEADER");
            }
        }

        public static string IDS_MIGRATION_RENAMED_SECTION_HEADER
        {
            get
            {
                return GetString("IDS_MIGRATION_RENAMED_SECTION_HEADER");
            }
        }

        public static string IDS_MIGRATION_UNMOVED_SECTION_HEADER
        {
            get
            {
                return GetString("IDS_MIGRATION_UNMOVED_SECTION_HEADER");
            }
        }

        /// <summary>
        /// Format-named key returned raw; any placeholders are filled by the caller.
        /// </summary>
        public static string IDS_MIGRATION_RENAMED_LINE_ITEM_FORMAT_MSG
        {
            get
            {
                return GetString("IDS_MIGRATION_RENAMED_LINE_ITEM_FORMAT_MSG");
            }
        }

        public static string IDS_MIGRATION_PANEL_CLEAR_BUTTON_TEXT
        {
            get
            {
                return GetString("IDS_MIGRATION_PANEL_CLEAR_BUTTON_TEXT");
            }
        }

        public static string IDS_MIGRATION_PANEL_OK_BUTTON_TEXT
        {
            get
            {
                return GetString("IDS_MIGRATION_PANEL_OK_BUTTON_TEXT");
            }
        }
        
        public static string IDS_BOOKMARKS_GO_BACK
        {
            get
            {
                return GetString("IDS_BOOKMARKS_GO_BACK");
            }
        }

        /// <summary>
        /// The _WP suffix is part of the literal as written, and these keys stand apart from the
        /// plain export button key.
        /// </summary>
        public static string IDS_EXPORT_BUTTON_TITLE_WP
        {
            get
            {
                return GetString("IDS_EXPORT_BUTTON_TITLE_WP");
            }
        }

        public static string IDS_EXPORT_CANCEL_BUTTON_TITLE_WP
        {
            get
            {
                return GetString("IDS_EXPORT_CANCEL_BUTTON_TITLE_WP");
            }
        }
        
        /// <summary>
        /// Allow, always-allow, allow-once and don't-allow texts are four separate keys.
        /// </summary>
        public static string IDS_ALLOW_STR
        {
            get
            {
                return GetString("IDS_ALLOW_STR");
            }
        }
        
        public static string IDS_ALWAYS_ALLOW_STR
        {
            get
            {
                return GetString("IDS_ALWAYS_ALLOW_STR");
            }
        }
        
        public static string IDS_ALLOW_ONCE_STR
        {
            get
            {
                return GetString("IDS_ALLOW_ONCE_STR");
            }
        }
        
        public static string IDS_DONT_ALLOW_STR
        {
            get
            {
                return GetString("IDS_DONT_ALLOW_STR");
            }
        }
        
        /// <summary>
        /// Analytics texts; no tracking setting is read or stored here.
        /// </summary>
        public static string IDS_ANALYTICS_TITLE_STR
        {
            get
            {
                return GetString("IDS_ANALYTICS_TITLE_STR");
            }
        }
        
        public static string IDS_ANALYTICS_URL_LABEL_STR
        {
            get
            {
                return GetString("IDS_ANALYTICS_URL_LABEL_STR");
            }
        }
        
        public static string IDS_ANALYTICS_ALLOW_TRACKING_STR
        {
            get
            {
                return GetString("IDS_ANALYTICS_ALLOW_TRACKING_STR");
            }
        }

        /// <summary>
        /// Widget toolbar labels; form navigation and submission happen elsewhere.
        /// </summary>
        public static string IDS_WIDGET_TOOLBAR_SUBMIT
        {
            get
            {
                return GetString("IDS_WIDGET_TOOLBAR_SUBMIT");
            }
        }

        public static string IDS_WIDGET_TOOLBAR_CLEAR_FIELD
        {
            get
            {
                return GetString("IDS_WIDGET_TOOLBAR_CLEAR_FIELD");
            }
        }
        
        public static string IDS_WIDGET_TOOLBAR_PREVIOUS
        {
            get
            {
                return GetString("IDS_WIDGET_TOOLBAR_PREVIOUS");
            }
        }
        
        public static string IDS_WIDGET_TOOLBAR_NEXT
        {
            get
            {
                return GetString("IDS_WIDGET_TOOLBAR_NEXT");
            }
        }
        
        public static string IDS_WIDGET_REQUIRED_FIELD_VIOLATION
        {
            get
            {
                return GetString("IDS_WIDGET_REQUIRED_FIELD_VIOLATION");
            }
        }

        /// <summary>
        /// Reset-field alert title, message and action text, each an independent lookup.
        /// </summary>
        public static string IDS_RESET_FIELD_ALERT_TITLE
        {
            get
            {
                return GetString("IDS_RESET_FIELD_ALERT_TITLE");
            }
        }
        
        public static string IDS_RESET_FIELD_ALERT_MESSAGE
        {
            get
            {
                return GetString("IDS_RESET_FIELD_ALERT_MESSAGE");
            }
        }
        
        public static string IDS_RESET_FIELD_STR
        {
            get
            {
                return GetString("IDS_RESET_FIELD_STR");
            }
        }

        /// <summary>
        /// Field-specific undo and redo texts, separate from the generic undo titles further down.
        /// </summary>
        public static string IDS_UNDO_FIELD_VALUE_CHANGE
        {
            get
            {
                return GetString("IDS_UNDO_FIELD_VALUE_CHANGE");
            }
        }
        
        public static string IDS_REDO_FIELD_VALUE_CHANGE
        {
            get
            {
                return GetString("IDS_REDO_FIELD_VALUE_CHANGE");
            }
        }

        /// <summary>
        /// Link alert title and message pair.
        /// </summary>
        public static string IDS_LINK_ALERT_TITLE_STR
        {
            get
            {
                return GetString("IDS_LINK_ALERT_TITLE_STR");
            }
        }
        
        public static string IDS_LINK_ALERT_MESSAGE_STR
        {
            get
            {
                return GetString("IDS_LINK_ALERT_MESSAGE_STR");
            }
        }
        
        public static string IDS_ERROR_TITLE_STR
        {
            get
            {
                return GetString("IDS_ERROR_TITLE_STR");
            }
        }

        /// <summary>
        /// Start of the ERR_ keys. This text is returned as is; no URL checking occurs.
        /// </summary>
        public static string IDS_ERR_URL
        {
            get
            {
                return GetString("IDS_ERR_URL");
            }
        }
        
        public static string IDS_ERR_CORRUPT_DATA
        {
            get
            {
                return GetString("IDS_ERR_CORRUPT_DATA");
            }
        }
        
        public static string IDS_ERR_INVALID_DOC
        {
            get
            {
                return GetString("IDS_ERR_INVALID_DOC");
            }
        }
        
        public static string IDS_ERR_OUT_OF_MEMORY
        {
            get
            {
                return GetString("IDS_ERR_OUT_OF_MEMORY");
            }
        }
        
        public static string IDS_ERR_FONT_NOT_FOUND
        {
            get
            {
                return GetString("IDS_ERR_FONT_NOT_FOUND");
            }
        }
        
        public static string IDS_ERR_UNSUPPORTED_XFA
        {
            get
            {
                return GetString("IDS_ERR_UNSUPPORTED_XFA");
            }
        }
        
        public static string IDS_ERR_UNSUPPORTED_FEATURE
        {
            get
            {
                return GetString("IDS_ERR_UNSUPPORTED_FEATURE");
            }
        }
        
        public static string IDS_ERR_CANT_OPEN
        {
            get
            {
                return GetString("IDS_ERR_CANT_OPEN");
            }
        }
        
        /// <summary>
        /// Key spelled as written; the literal matches it exactly.
        /// </summary>
        public static string IDS_ERR_PSSWD_PROTECTED
        {
            get
            {
                return GetString("IDS_ERR_PSSWD_PROTECTED");
            }
        }
        
        public static string IDS_ERR_DOC_NOT_SUPPORTED
        {
            get
            {
                return GetString("IDS_ERR_DOC_NOT_SUPPORTED");
            }
        }
        
        public static string IDS_ERR_APS_SECURITY_NOT_SUPPORTED
        {
            get
            {
                return GetString("IDS_ERR_APS_SECURITY_NOT_SUPPORTED");
            }
        }
        
        public static string IDS_ERR_INVALID_LICENSE
        {
            get
            {
                return GetString("IDS_ERR_INVALID_LICENSE");
            }
        }
        
        public static string IDS_ERR_PARSER_ERROR
        {
            get
            {
                return GetString("IDS_ERR_PARSER_ERROR");
            }
        }
        
        /// <summary>
        /// Empty-document error text; emptiness is detected elsewhere.
        /// </summary>
        public static string IDS_ERR_EMPTY_DOC
        {
            get
            {
                return GetString("IDS_ERR_EMPTY_DOC");
            }
        }
        
        public static string IDS_ERR_GENERIC_ERROR
        {
            get
            {
                return GetString("IDS_ERR_GENERIC_ERROR");
            }
        }
        
        public static string IDS_ERR_FILE_MODIFICATION_OPERATION
        {
            get
            {
                return GetString("IDS_ERR_FILE_MODIFICATION_OPERATION");
            }
        }
        
        public static string IDS_ERR_FILE_SAVE_ERROR
        {
            get
            {
                return GetString("IDS_ERR_FILE_SAVE_ERROR");
            }
        }
        
        /// <summary>
        /// Long error key, matched verbatim.
        /// </summary>
        public static string IDS_UNABLE_TO_SAVE_STREAM_AS_TEMPORARY_FILE
        {
            get
            {
                return GetString("IDS_UNABLE_TO_SAVE_STREAM_AS_TEMPORARY_FILE");
            }
        }
        
        public static string IDS_ERR_URL_SECURITY_ERROR
        {
            get
            {
                return GetString("IDS_ERR_URL_SECURITY_ERROR");
            }
        }
        
        public static string IDS_ERR_CANT_SAVE
        {
            get
            {
                return GetString("IDS_ERR_CANT_SAVE");
            }
        }
        
        /// <summary>
        /// A "none" error key still has to return non-null text for Validate to pass.
        /// </summary>
        public static string IDS_ERR_NONE
        {
            get
            {
                return GetString("IDS_ERR_NONE");
            }
        }
        
        /// <summary>
        /// FC prefix as written; the offline, error and progress keys are separate.
        /// </summary>
        public static string IDS_FC_OFFLINE
        {
            get
            {
                return GetString("IDS_FC_OFFLINE");
            }
        }
        
        public static string IDS_FC_ERROR
        {
            get
            {
                return GetString("IDS_FC_ERROR");
            }
        }
        
        public static string IDS_FC_PROGRESS
        {
            get
            {
                return GetString("IDS_FC_PROGRESS");
            }
        }
        
        /// <summary>
        /// With-URL and without-URL confirmations are two keys; any URL is inserted by the caller.
        /// </summary>
        public static string IDS_FC_SUBMIT_CONFIRMATION_WITH_URL
        {
            get
            {
                return GetString("IDS_FC_SUBMIT_CONFIRMATION_WITH_URL");
            }
        }
        
        public static string IDS_FC_SUBMIT_CONFIRMATION_WITHOUT_URL
        {
            get
            {
                return GetString("IDS_FC_SUBMIT_CONFIRMATION_WITHOUT_URL");
            }
        }
        
        /// <summary>
        /// Comparison message keys; limit values come from the caller.
        /// </summary>
        public static string IDS_GREATER_THAN
        {
            get
            {
                return GetString("IDS_GREATER_THAN");
            }
        }
        
        public static string IDS_GT_AND_LT
        {
            get
            {
                return GetString("IDS_GT_AND_LT");
            }
        }
        
        public static string IDS_LESS_THAN
        {
            get
            {
                return GetString("IDS_LESS_THAN");
            }
        }
        
        /// <summary>
        /// Invalid month and date texts. IDS_INVALID_DATE2 below is its own key, not a fallback.
        /// </summary>
        public static string IDS_INVALID_MONTH
        {
            get
            {
                return GetString("IDS_INVALID_MONTH");
            }
        }
        
        public static string IDS_INVALID_DATE
        {
            get
            {
                return GetString("IDS_INVALID_DATE");
            }
        }
        
        /// <summary>
        /// The trailing digit is part of the literal; this key is independent of IDS_INVALID_DATE.
        /// </summary>
        public static string IDS_INVALID_DATE2
        {
            get
            {
                return GetString("IDS_INVALID_DATE2");
            }
        }
        
        public static string IDS_INVALID_VALUE
        {
            get
            {
                return GetString("IDS_INVALID_VALUE");
            }
        }
        
        /// <summary>
        /// AM and PM markers come from the string lookup, not from culture settings in this class.
        /// </summary>
        public static string IDS_AM
        {
            get
            {
                return GetString("IDS_AM");
            }
        }
        
        public static string IDS_PM
        {
            get
            {
                return GetString("IDS_PM");
            }
        }
        
        /// <summary>
        /// Month and day info texts are fixed strings; no calendar data is read here.
        /// </summary>
        public static string IDS_MONTH_INFO
        {
            get
            {
                return GetString("IDS_MONTH_INFO");
            }
        }
        
        public static string IDS_DAY_INFO
        {
            get
            {
                return GetString("IDS_DAY_INFO");
            }
        }
        
        /// <summary>
        /// Script undo and redo labels, separate from other undo keys.
        /// </summary>
        public static string IDS_UNDO_EXECUTE_JAVASCRIPT
        {
            get
            {
                return GetString("IDS_UNDO_EXECUTE_JAVASCRIPT");
            }
        }
        
        public static string IDS_REDO_EXECUTE_JAVASCRIPT
        {
            get
            {
                return GetString("IDS_REDO_EXECUTE_JAVASCRIPT");
            }
        }
        
        /// <summary>
        /// APS prefix as written; each access-failure reason has its own entry.
        /// </summary>
        public static string IDS_ERR_APS_CUSTOM_ACC_DENIED_MSG
        {
            get
            {
                return GetString("IDS_ERR_APS_CUSTOM_ACC_DENIED_MSG");
            }
        }
        
        public static string IDS_ERR_APS_CANNOT_CONNECT
        {
            get
            {
                return GetString("IDS_ERR_APS_CANNOT_CONNECT");
            }
        }
        
        public static string IDS_ERR_APS_INVALID_UN_PWD
        {
            get
            {
                return GetString("IDS_ERR_APS_INVALID_UN_PWD");
            }
        }
        
        public static string IDS_ERR_APS_NO_VIEW_PERMISSION
        {
            get
            {
                return GetString("IDS_ERR_APS_NO_VIEW_PERMISSION");
            }
        }
        
        public static string IDS_ERR_APS_DOC_REVOKED
        {
            get
            {
                return GetString("IDS_ERR_APS_DOC_REVOKED");
            }
        }
        
        public static string IDS_ERR_APS_DOC_EXPIRED
        {
            get
            {
                return GetString("IDS_ERR_APS_DOC_EXPIRED");
            }
        }
        
        public static string IDS_ERR_APS_CLIENT_DENIED
        {
            get
            {
                return GetString("IDS_ERR_APS_CLIENT_DENIED");
            }
        }
        
        public static string IDS_ERR_APS_HTTP_NOT_ALLOWED
        {
            get
            {
                return GetString("IDS_ERR_APS_HTTP_NOT_ALLOWED");
            }
        }
        
        public static string IDS_ERR_APS_UNSUPPORTED_CLIENT
        {
            get
            {
                return GetString("IDS_ERR_APS_UNSUPPORTED_CLIENT");
            }
        }
        
        public static string IDS_ERR_APS_UNSUPPORTED_WM_LANG
        {
            get
            {
                return GetString("IDS_ERR_APS_UNSUPPORTED_WM_LANG");
            }
        }

        /// <summary>
        /// Page text accessibility template, distinct from IDS_PAGE_ACCESSIBILITY_TEMPLATE above.
        /// </summary>
        public static string IDS_PAGE_TEXT_ACCESSIBILITY_TEMPLATE
        {
            get
            {
                return GetString("IDS_PAGE_TEXT_ACCESSIBILITY_TEMPLATE");
            }
        }
        /// <summary>
        /// KB and MB size texts pair with the bytes key earlier; unit choice is made by the caller.
        /// </summary>
        public static string IDS_SIZE_IN_KB_STR
        {
            get
            {
                return GetString("IDS_SIZE_IN_KB_STR");
            }
        }
        public static string IDS_SIZE_IN_MB_STR
        {
            get
            {
                return GetString("IDS_SIZE_IN_MB_STR");
            }
        }
        
        /// <summary>
        /// Field labels for input, login and password alerts, each a separate string.
        /// </summary>
        public static string IDS_ALERT_INPUT_FIELD
        {
            get
            {
                return GetString("IDS_ALERT_INPUT_FIELD");
            }
        }
        
        public static string IDS_ALERT_LOGIN_FIELD
        {
            get
            {
                return GetString("IDS_ALERT_LOGIN_FIELD");
            }
        }
        
        public static string IDS_ALERT_PASSWORD_FIELD
        {
            get
            {
                return GetString("IDS_ALERT_PASSWORD_FIELD");
            }
        }
        
        /// <summary>
        /// Thickness preset labels; the numbers in the names are only part of the keys, and no
        /// point sizes are computed here.
        /// </summary>
        public static string IDS_THICKNESS_HALF_POINT_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_THICKNESS_HALF_POINT_COMMAND_LABEL");
            }
        }
        
        public static string IDS_THICKNESS_1PT_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_THICKNESS_1PT_COMMAND_LABEL");
            }
        }
        
        public static string IDS_THICKNESS_3PT_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_THICKNESS_3PT_COMMAND_LABEL");
            }
        }
        
        public static string IDS_THICKNESS_5PT_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_THICKNESS_5PT_COMMAND_LABEL");
            }
        }
        
        public static string IDS_THICKNESS_7PT_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_THICKNESS_7PT_COMMAND_LABEL");
            }
        }
        
        public static string IDS_THICKNESS_9PT_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_THICKNESS_9PT_COMMAND_LABEL");
            }
        }
        
        public static string IDS_THICKNESS_11PT_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_THICKNESS_11PT_COMMAND_LABEL");
            }
        }
        
        /// <summary>
        /// Font-size preset labels run from 6 to 22; each is a separate lookup, and no size value
        /// comes from this class.
        /// </summary>
        public static string IDS_FONTSIZE_6PT_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_FONTSIZE_6PT_COMMAND_LABEL");
            }
        }
        
        public static string IDS_FONTSIZE_8PT_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_FONTSIZE_8PT_COMMAND_LABEL");
            }
        }
        
        public static string IDS_FONTSIZE_10PT_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_FONTSIZE_10PT_COMMAND_LABEL");
            }
        }
        
        public static string IDS_FONTSIZE_12PT_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_FONTSIZE_12PT_COMMAND_LABEL");
            }
        }
        
        public static string IDS_FONTSIZE_14PT_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_FONTSIZE_14PT_COMMAND_LABEL");
            }
        }
        
        public static string IDS_FONTSIZE_16PT_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_FONTSIZE_16PT_COMMAND_LABEL");
            }
        }
        
        public static string IDS_FONTSIZE_18PT_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_FONTSIZE_18PT_COMMAND_LABEL");
            }
        }
        
        public static string IDS_FONTSIZE_20PT_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_FONTSIZE_20PT_COMMAND_LABEL");
            }
        }
        
        public static string IDS_FONTSIZE_22PT_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_FONTSIZE_22PT_COMMAND_LABEL");
            }
        }
        
        /// <summary>
        /// Colour labels; the colour values themselves are defined elsewhere.
        /// </summary>
        public static string IDS_RED_COLOR_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_RED_COLOR_COMMAND_LABEL");
            }
        }
        
        public static string IDS_GREEN_COLOR_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_GREEN_COLOR_COMMAND_LABEL");
            }
        }
        
        public static string IDS_BLUE_COLOR_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_BLUE_COLOR_COMMAND_LABEL");
            }
        }
        
        public static string IDS_BLACK_COLOR_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_BLACK_COLOR_COMMAND_LABEL");
            }
        }
        
        public static string IDS_ORANGE_COLOR_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_ORANGE_COLOR_COMMAND_LABEL");
            }
        }
        
        public static string IDS_YELLOW_COLOR_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_YELLOW_COLOR_COMMAND_LABEL");
            }
        }
        
        /// <summary>
        /// Opacity preset labels at 100, 75, 50 and 25; the digits belong to the keys, not to
        /// values used here.
        /// </summary>
        public static string IDS_OPACITY_100_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_OPACITY_100_COMMAND_LABEL");
            }
        }
        
        public static string IDS_OPACITY_75_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_OPACITY_75_COMMAND_LABEL");
            }
        }
        
        public static string IDS_OPACITY_50_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_OPACITY_50_COMMAND_LABEL");
            }
        }
        
        public static string IDS_OPACITY_25_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_OPACITY_25_COMMAND_LABEL");
            }
        }
        
        /// <summary>
        /// Reply-count texts in plural and single forms; the count is supplied by the caller.
        /// </summary>
        public static string IDS_POPUP_NOTE_NUMREPLIES_LABEL
        {
            get
            {
                return GetString("IDS_POPUP_NOTE_NUMREPLIES_LABEL");
            }
        }
        
        public static string IDS_POPUP_NOTE_ONEREPLY_LABEL
        {
            get
            {
                return GetString("IDS_POPUP_NOTE_ONEREPLY_LABEL");
            }
        }
        
        public static string IDS_POPUP_NOTE_ADD_TEXT_HINT
        {
            get
            {
                return GetString("IDS_POPUP_NOTE_ADD_TEXT_HINT");
            }
        }
        
        public static string IDS_AUTHOR_SETTING_TITLE
        {
            get
            {
                return GetString("IDS_AUTHOR_SETTING_TITLE");
            }
        }
        
        public static string IDS_AUTHOR_SETTING_SUMMARY
        {
            get
            {
                return GetString("IDS_AUTHOR_SETTING_SUMMARY");
            }
        }
        
        public static string IDS_AUTHOR_DIALOG_TITLE
        {
            get
            {
                return GetString("IDS_AUTHOR_DIALOG_TITLE");
            }
        }
        
        /// <summary>
        /// Tablet and phone variants are separate keys; the device choice happens elsewhere.
        /// </summary>
        public static string IDS_ENTER_AUTHOR_STR_TABLET
        {
            get
            {
                return GetString("IDS_ENTER_AUTHOR_STR_TABLET");
            }
        }
        
        public static string IDS_ENTER_AUTHOR_STR_PHONE
        {
            get
            {
                return GetString("IDS_ENTER_AUTHOR_STR_PHONE");
            }
        }
        
        public static string IDS_ENTER_AUTHOR_STR_HINT
        {
            get
            {
                return GetString("IDS_ENTER_AUTHOR_STR_HINT");
            }
        }
        
        public static string IDS_SKIP_STR
        {
            get
            {
                return GetString("IDS_SKIP_STR");
            }
        }
        
        public static string IDS_FREEFORM_TOOLBAR_TITLE
        {
            get
            {
                return GetString("IDS_FREEFORM_TOOLBAR_TITLE");
            }
        }
        
        public static string IDS_SIGNATURE_TOOLBAR_TITLE
        {
            get
            {
                return GetString("IDS_SIGNATURE_TOOLBAR_TITLE");
            }
        }
        
        /// <summary>
        /// Start of the comment tool command labels, separate from the APPBAR and ACTION_BAR forms.
        /// </summary>
        public static string IDS_COMMENTS_PICK_A_TOOL
        {
            get
            {
                return GetString("IDS_COMMENTS_PICK_A_TOOL");
            }
        }
        
        public static string IDS_COMMENTSANDTOOLS_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_COMMENTSANDTOOLS_COMMAND_LABEL");
            }
        }
        
        public static string IDS_COMMENTS_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_COMMENTS_COMMAND_LABEL");
            }
        }
        
        public static string IDS_ADDSTICKYNOTE_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_ADDSTICKYNOTE_COMMAND_LABEL");
            }
        }
        
        public static string IDS_HIGHLIGHT_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_HIGHLIGHT_COMMAND_LABEL");
            }
        }
        
        public static string IDS_STRIKEOUT_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_STRIKEOUT_COMMAND_LABEL");
            }
        }
        
        public static string IDS_UNDERLINE_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_UNDERLINE_COMMAND_LABEL");
            }
        }
        
        /// <summary>
        /// Define command label, fetched like its neighbours.
        /// </summary>
        public static string IDS_DEFINE_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_DEFINE_COMMAND_LABEL");
            }
        }
        
        public static string IDS_ADDTEXTTOOL_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_ADDTEXTTOOL_COMMAND_LABEL");
            }
        }
        
        public static string IDS_PENCILTOOL_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_PENCILTOOL_COMMAND_LABEL");
            }
        }
        
        public static string IDS_INKSIGNATURE_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_INKSIGNATURE_COMMAND_LABEL");
            }
        }
        
        public static string IDS_COPY_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_COPY_COMMAND_LABEL");
            }
        }
        
        /// <summary>
        /// Permission message only; permissions are checked elsewhere.
        /// </summary>
        public static string IDS_COPY_NOT_PERMITTED_STR
        {
            get
            {
                return GetString("IDS_COPY_NOT_PERMITTED_STR");
            }
        }
        
        public static string IDS_ATTACHMENT_MODIFICATION_STR
        {
            get
            {
                return GetString("IDS_ATTACHMENT_MODIFICATION_STR");
            }
        }
        
        public static string IDS_FONT_PICKER_TITLE_STR
        {
            get
            {
                return GetString("IDS_FONT_PICKER_TITLE_STR");
            }
        }
        
        public static string IDS_ADD_NOTE_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_ADD_NOTE_COMMAND_LABEL");
            }
        }
        
        public static string IDS_ADD_TEXT_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_ADD_TEXT_COMMAND_LABEL");
            }
        }
        
        public static string IDS_ADD_FREEHAND_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_ADD_FREEHAND_COMMAND_LABEL");
            }
        }
        
        public static string IDS_ADD_SIGNATURE_COMMAND_LABEL
        {
            get
            {
                return GetString("IDS_ADD_SIGNATURE_COMMAND_LABEL");
            }
        }

        /// <summary>
        /// PDF edit context-menu labels, one key per action.
        /// </summary>
        public static string IDS_PDF_EDIT_CONTEXT_MENU_EDIT
        {
            get
            {
                return GetString("IDS_PDF_EDIT_CONTEXT_MENU_EDIT");
            }
        }

        public static string IDS_PDF_EDIT_CONTEXT_MENU_COPY
        {
            get
            {
                return GetString("IDS_PDF_EDIT_CONTEXT_MENU_COPY");
            }
        }

        public static string IDS_PDF_EDIT_CONTEXT_MENU_CUT
        {
            get
            {
                return GetString("IDS_PDF_EDIT_CONTEXT_MENU_CUT");
            }
        }
        
        public static string IDS_PDF_EDIT_CONTEXT_MENU_MOVE
        {
            get
            {
                return GetString("IDS_PDF_EDIT_CONTEXT_MENU_MOVE");
            }
        }
        
        public static string IDS_PDF_EDIT_CONTEXT_MENU_SELECT_ALL
        {
            get
            {
                return GetString("IDS_PDF_EDIT_CONTEXT_MENU_SELECT_ALL");
            }
        }
        
        public static string IDS_PDF_EDIT_CONTEXT_MENU_CANCEL
        {
            get
            {
                return GetString("IDS_PDF_EDIT_CONTEXT_MENU_CANCEL");
            }
        }
        
        public static string IDS_PDF_EDIT_CONTEXT_MENU_DELETE
        {
            get
            {
                return GetString("IDS_PDF_EDIT_CONTEXT_MENU_DELETE");
            }
        }

        /// <summary>
        /// Default undo and redo titles, used as separate keys alongside the action-specific ones.
        /// </summary>
        public static string IDS_UNDO_DEFAULT_TITLE
        {
            get
            {
                return GetString("IDS_UNDO_DEFAULT_TITLE");
            }
        }
        
        public static string IDS_REDO_DEFAULT_TITLE
        {
            get
            {
                return GetString("IDS_REDO_DEFAULT_TITLE");
            }
        }
        
        /// <summary>
        /// Start of the paired UNDO and REDO action keys; each direction of each action is its own
        /// entry.
        /// </summary>
        public static string IDS_UNDO_DELETE_PAGE
        {
            get
            {
                return GetString("IDS_UNDO_DELETE_PAGE");
            }
        }
        
        public static string IDS_REDO_DELETE_PAGE
        {
            get
            {
                return GetString("IDS_REDO_DELETE_PAGE");
            }
        }
        
        public static string IDS_UNDO_ROTATE_PAGE
        {
            get
            {
                return GetString("IDS_UNDO_ROTATE_PAGE");
            }
        }
        
        public static string IDS_REDO_ROTATE_PAGE
        {
            get
            {
                return GetString("IDS_REDO_ROTATE_PAGE");
            }
        }
        
        public static string IDS_UNDO_MOVE_PAGE
        {
            get
            {
                return GetString("IDS_UNDO_MOVE_PAGE");
            }
        }
        
        public static string IDS_REDO_MOVE_PAGE
        {
            get
            {
                return GetString("IDS_REDO_MOVE_PAGE");
            }
        }
        
        /// <summary>
        /// Paragraph undo and redo keys for text, font, colour, size, delete, move and resize each
        /// resolve separately.
        /// </summary>
        public static string IDS_UNDO_PARAGRAPH_TEXT
        {
            get
            {
                return GetString("IDS_UNDO_PARAGRAPH_TEXT");
            }
        }

        public static string IDS_REDO_PARAGRAPH_TEXT
        {
            get
            {
                return GetString("IDS_REDO_PARAGRAPH_TEXT");
            }
        }
        
        public static string IDS_UNDO_PARAGRAPH_TEXT_FONT
        {
            get
            {
                return GetString("IDS_UNDO_PARAGRAPH_TEXT_FONT");
            }
        }
        
        public static string IDS_REDO_PARAGRAPH_TEXT_FONT
        {
            get
            {
                return GetString("IDS_REDO_PARAGRAPH_TEXT_FONT");
            }
        }
        
        public static string IDS_UNDO_PARAGRAPH_TEXT_COLOR
        {
            get
            {
                return GetString("IDS_UNDO_PARAGRAPH_TEXT_COLOR");
            }
        }
        
        public static string IDS_REDO_PARAGRAPH_TEXT_COLOR
        {
            get
            {
                return GetString("IDS_REDO_PARAGRAPH_TEXT_COLOR");
            }
        }
        
        public static string IDS_UNDO_PARAGRAPH_TEXT_SIZE
        {
            get
            {
                return GetString("IDS_UNDO_PARAGRAPH_TEXT_SIZE");
            }
        }
        
        public static string IDS_REDO_PARAGRAPH_TEXT_SIZE
        {
            get
            {
                return GetString("IDS_REDO_PARAGRAPH_TEXT_SIZE");
            }
        }
        
        public static string IDS_UNDO_PARAGRAPH_DELETE
        {
            get
            {
                return GetString("IDS_UNDO_PARAGRAPH_DELETE");
            }
        }
        
        public static string IDS_REDO_PARAGRAPH_DELETE
        {
            get
            {
                return GetString("IDS_REDO_PARAGRAPH_DELETE");
            }
        }
        
        public static string IDS_UNDO_PARAGRAPH_MOVE
        {
            get
            {
                return GetString("IDS_UNDO_PARAGRAPH_MOVE");
            }
        }
        
        public static string IDS_REDO_PARAGRAPH_MOVE
        {
            get
            {
                return GetString("IDS_REDO_PARAGRAPH_MOVE");
            }
        }
        
        public static string IDS_UNDO_PARAGRAPH_RESIZE
        {
            get
            {
                return GetString("IDS_UNDO_PARAGRAPH_RESIZE");
            }
        }

        public static string IDS_REDO_PARAGRAPH_RESIZE
        {
            get
            {
                return GetString("IDS_REDO_PARAGRAPH_RESIZE");
            }
        }

        /// <summary>
        /// Text move-resize pair, separate from the paragraph resize keys.
        /// </summary>
        public static string IDS_UNDO_TEXT_MOVE_RESIZE
        {
            get
            {
                return GetString("IDS_UNDO_TEXT_MOVE_RESIZE");
            }
        }
        
        public static string IDS_REDO_TEXT_MOVE_RESIZE
        {
            get
            {
                return GetString("IDS_REDO_TEXT_MOVE_RESIZE");
            }
        }
        
        /// <summary>
        /// Sticky-note undo and redo pairs for add, edit, colour, move and delete.
        /// </summary>
        public static string IDS_UNDO_ADD_STICKY
        {
            get
            {
                return GetString("IDS_UNDO_ADD_STICKY");
            }
        }
        
        public static string IDS_REDO_ADD_STICKY
        {
            get
            {
                return GetString("IDS_REDO_ADD_STICKY");
            }
        }
        
        public static string IDS_UNDO_STICKY_EDIT
        {
            get
            {
                return GetString("IDS_UNDO_STICKY_EDIT");
            }
        }
        
        public static string IDS_REDO_STICKY_EDIT
        {
            get
            {
                return GetString("IDS_REDO_STICKY_EDIT");
            }
        }
        
        public static string IDS_UNDO_STICKY_COLOR
        {
            get
            {
                return GetString("IDS_UNDO_STICKY_COLOR");
            }
        }
        
        public static string IDS_REDO_STICKY_COLOR
        {
            get
            {
                return GetString("IDS_REDO_STICKY_COLOR");
            }
        }
        
        public static string IDS_UNDO_STICKY_MOVE
        {
            get
            {
                return GetString("IDS_UNDO_STICKY_MOVE");
            }
        }
        
        public static string IDS_REDO_STICKY_MOVE
        {
            get
            {
                return GetString("IDS_REDO_STICKY_MOVE");
            }
        }
        
        public static string IDS_UNDO_DELETE_STICKY
        {
            get
            {
                return GetString("IDS_UNDO_DELETE_STICKY");
            }
        }
        
        public static string IDS_REDO_DELETE_STICKY
        {
            get
            {
                return GetString("IDS_REDO_DELETE_STICKY");
            }
        }
        
        /// <summary>
        /// Highlight pairs for add, colour, opacity and clear; strikethrough and underline follow
        /// the same pattern with their own keys.
        /// </summary>
        public static string IDS_UNDO_HIGHLIGHT
        {
            get
            {
                return GetString("IDS_UNDO_HIGHLIGHT");
            }
        }
        
        public static string IDS_REDO_HIGHLIGHT
        {
            get
            {
                return GetString("IDS_REDO_HIGHLIGHT");
            }
        }
        
        public static string IDS_UNDO_HIGHLIGHT_COLOR
        {
            get
            {
                return GetString("IDS_UNDO_HIGHLIGHT_COLOR");
            }
        }
        
        public static string IDS_REDO_HIGHLIGHT_COLOR
        {
            get
            {
                return GetString("IDS_REDO_HIGHLIGHT_COLOR");
            }
        }
        
        public static string IDS_UNDO_HIGHLIGHT_OPACITY
        {
            get
            {
                return GetString("IDS_UNDO_HIGHLIGHT_OPACITY");
            }
        }
        
        public static string IDS_REDO_HIGHLIGHT_OPACITY
        {
            get
            {
                return GetString("IDS_REDO_HIGHLIGHT_OPACITY");
            }
        }
        
        public static string IDS_UNDO_CLEAR_HIGHLIGHT
        {
            get
            {
                return GetString("IDS_UNDO_CLEAR_HIGHLIGHT");
            }
        }
        
        public static string IDS_REDO_CLEAR_HIGHLIGHT
        {
            get
            {
                return GetString("IDS_REDO_CLEAR_HIGHLIGHT");
            }
        }
        
        /// <summary>
        /// Strikethrough keys, each independent of the highlight ones.
        /// </summary>
        public static string IDS_UNDO_STRIKETHROUGH
        {
            get
            {
                return GetString("IDS_UNDO_STRIKETHROUGH");
            }
        }
        
        public static string IDS_REDO_STRIKETHROUGH
        {
            get
            {
                return GetString("IDS_REDO_STRIKETHROUGH");
            }
        }
        
        public static string IDS_UNDO_STRIKETHROUGH_COLOR
        {
            get
            {
                return GetString("IDS_UNDO_STRIKETHROUGH_COLOR");
            }
        }
        
        public static string IDS_REDO_STRIKETHROUGH_COLOR
        {
            get
            {
                return GetString("IDS_REDO_STRIKETHROUGH_COLOR");
            }
        }
        
        public static string IDS_UNDO_STRIKETHROUGH_OPACITY
        {
            get
            {
                return GetString("IDS_UNDO_STRIKETHROUGH_OPACITY");
            }
        }
        
        public static string IDS_REDO_STRIKETHROUGH_OPACITY
        {
            get
            {
                return GetString("IDS_REDO_STRIKETHROUGH_OPACITY");
            }
        }
        
        public static string IDS_UNDO_CLEAR_STRIKETHROUGH
        {
            get
            {
                return GetString("IDS_UNDO_CLEAR_STRIKETHROUGH");
            }
        }
        
        public static string IDS_REDO_CLEAR_STRIKETHROUGH
        {
            get
            {
                return GetString("IDS_REDO_CLEAR_STRIKETHROUGH");
            }
        }
        
        public static string IDS_UNDO_UNDERLINE
        {
            get
            {
                return GetString("IDS_UNDO_UNDERLINE");
            }
        }
        
        public static string IDS_REDO_UNDERLINE
        {
            get
            {
                return GetString("IDS_REDO_UNDERLINE");
            }
        }
        
        public static string IDS_UNDO_UNDERLINE_COLOR
        {
            get
            {
                return GetString("IDS_UNDO_UNDERLINE_COLOR");
            }
        }
        
        public static string IDS_REDO_UNDERLINE_COLOR
        {
            get
            {
                return GetString("IDS_REDO_UNDERLINE_COLOR");
            }
        }
        
        public static string IDS_UNDO_UNDERLINE_OPACITY
        {
            get
            {
                return GetString("IDS_UNDO_UNDERLINE_OPACITY");
            }
        }
        
        public static string IDS_REDO_UNDERLINE_OPACITY
        {
            get
            {
                return GetString("IDS_REDO_UNDERLINE_OPACITY");
            }
        }
        
        public static string IDS_UNDO_CLEAR_UNDERLINE
        {
            get
            {
                return GetString("IDS_UNDO_CLEAR_UNDERLINE");
            }
        }
        
        public static string IDS_REDO_CLEAR_UNDERLINE
        {
            get
            {
                return GetString("IDS_REDO_CLEAR_UNDERLINE");
            }
        }
        
        /// <summary>
        /// Free-text undo and redo pairs.
        /// </summary>
        public static string IDS_UNDO_ADD_FREETEXT
        {
            get
            {
                return GetString("IDS_UNDO_ADD_FREETEXT");
            }
        }
        
        public static string IDS_REDO_ADD_FREETEXT
        {
            get
            {
                return GetString("IDS_REDO_ADD_FREETEXT");
            }
        }
        
        public static string IDS_UNDO_FREETEXT_EDIT
        {
            get
            {
                return GetString("IDS_UNDO_FREETEXT_EDIT");
            }
        }
        
        public static string IDS_REDO_FREETEXT_EDIT
        {
            get
            {
                return GetString("IDS_REDO_FREETEXT_EDIT");
            }
        }
        
        public static string IDS_UNDO_FREETEXT_COLOR
        {
            get
            {
                return GetString("IDS_UNDO_FREETEXT_COLOR");
            }
        }
        
        public static string IDS_REDO_FREETEXT_COLOR
        {
            get
            {
                return GetString("IDS_REDO_FREETEXT_COLOR");
            }
        }
        
        public static string IDS_UNDO_FREETEXT_SIZE
        {
            get
            {
                return GetString("IDS_UNDO_FREETEXT_SIZE");
            }
        }
        
        public static string IDS_REDO_FREETEXT_SIZE
        {
            get
            {
                return GetString("IDS_REDO_FREETEXT_SIZE");
            }
        }
        
        public static string IDS_UNDO_DELETE_FREETEXT
        {
            get
            {
                return GetString("IDS_UNDO_DELETE_FREETEXT");
            }
        }
        
        public static string IDS_REDO_DELETE_FREETEXT
        {
            get
            {
                return GetString("IDS_REDO_DELETE_FREETEXT");
            }
        }
        
        /// <summary>
        /// Freeform pairs, including thickness and move-resize.
        /// </summary>
        public static string IDS_UNDO_ADD_FREEFORM
        {
            get
            {
                return GetString("IDS_UNDO_ADD_FREEFORM");
            }
        }
        
        public static string IDS_REDO_ADD_FREEFORM
        {
            get
            {
                return GetString("IDS_REDO_ADD_FREEFORM");
            }
        }
        
        public static string IDS_UNDO_FREEFORM_COLOR
        {
            get
            {
                return GetString("IDS_UNDO_FREEFORM_COLOR");
            }
        }
        
        public static string IDS_REDO_FREEFORM_COLOR
        {
            get
            {
                return GetString("IDS_REDO_FREEFORM_COLOR");
            }
        }
        
        public static string IDS_UNDO_FREEFORM_OPACITY
        {
            get
            {
                return GetString("IDS_UNDO_FREEFORM_OPACITY");
            }
        }
        
        public static string IDS_REDO_FREEFORM_OPACITY
        {
            get
            {
                return GetString("IDS_REDO_FREEFORM_OPACITY");
            }
        }
        
        public static string IDS_UNDO_FREEFORM_THICKNESS
        {
            get
            {
                return GetString("IDS_UNDO_FREEFORM_THICKNESS");
            }
        }
        
        public static string IDS_REDO_FREEFORM_THICKNESS
        {
            get
            {
                return GetString("IDS_REDO_FREEFORM_THICKNESS");
            }
        }
        
        public static string IDS_UNDO_FREEFORM_MOVE_RESIZE
        {
            get
            {
                return GetString("IDS_UNDO_FREEFORM_MOVE_RESIZE");
            }
        }
        
        public static string IDS_REDO_FREEFORM_MOVE_RESIZE
        {
            get
            {
                return GetString("IDS_REDO_FREEFORM_MOVE_RESIZE");
            }
        }
        
        public static string IDS_UNDO_DELETE_FREEFORM
        {
            get
            {
                return GetString("IDS_UNDO_DELETE_FREEFORM");
            }
        }
        
        public static string IDS_REDO_DELETE_FREEFORM
        {
            get
            {
                return GetString("IDS_REDO_DELETE_FREEFORM");
            }
        }
        
        /// <summary>
        /// Signature undo and redo pairs.
        /// </summary>
        public static string IDS_UNDO_ADD_SIGNATURE
        {
            get
            {
                return GetString("IDS_UNDO_ADD_SIGNATURE");
            }
        }
        
        public static string IDS_REDO_ADD_SIGNATURE
        {
            get
            {
                return GetString("IDS_REDO_ADD_SIGNATURE");
            }
        }
        
        public static string IDS_UNDO_SIGNATURE_COLOR
        {
            get
            {
                return GetString("IDS_UNDO_SIGNATURE_COLOR");
            }
        }
        
        public static string IDS_REDO_SIGNATURE_COLOR
        {
            get
            {
                return GetString("IDS_REDO_SIGNATURE_COLOR");
            }
        }
        
        public static string IDS_UNDO_SIGNATURE_OPACITY
        {
            get
            {
                return GetString("IDS_UNDO_SIGNATURE_OPACITY");
            }
        }
        
        public static string IDS_REDO_SIGNATURE_OPACITY
        {
            get
            {
                return GetString("IDS_REDO_SIGNATURE_OPACITY");
            }
        }
        
        public static string IDS_UNDO_SIGNATURE_MOVE_RESIZE
        {
            get
            {
                return GetString("IDS_UNDO_SIGNATURE_MOVE_RESIZE");
            }
        }
        
        public static string IDS_REDO_SIGNATURE_MOVE_RESIZE
        {
            get
            {
                return GetString("IDS_REDO_SIGNATURE_MOVE_RESIZE");
            }
        }
        
        public static string IDS_UNDO_DELETE_SIGNATURE
        {
            get
            {
                return GetString("IDS_UNDO_DELETE_SIGNATURE");
            }
        }
        
        public static string IDS_REDO_DELETE_SIGNATURE
        {
            get
            {
                return GetString("IDS_REDO_DELETE_SIGNATURE");
            }
        }
        
        /// <summary>
        /// Generic comment pairs for move-resize, delete, colour and opacity.
        /// </summary>
        public static string IDS_UNDO_GENERIC_COMMENT_MOVE_RESIZE
        {
            get
            {
                return GetString("IDS_UNDO_GENERIC_COMMENT_MOVE_RESIZE");
            }
        }
        
        public static string IDS_REDO_GENERIC_COMMENT_MOVE_RESIZE
        {
            get
            {
                return GetString("IDS_REDO_GENERIC_COMMENT_MOVE_RESIZE");
            }
        }
        
        public static string IDS_UNDO_GENERIC_COMMENT_DELETE
        {
            get
            {
                return GetString("IDS_UNDO_GENERIC_COMMENT_DELETE");
            }
        }
        
        public static string IDS_REDO_GENERIC_COMMENT_DELETE
        {
            get
            {
                return GetString("IDS_REDO_GENERIC_COMMENT_DELETE");
            }
        }
        
        public static string IDS_UNDO_GENERIC_COMMENT_COLOR
        {
            get
            {
                return GetString("IDS_UNDO_GENERIC_COMMENT_COLOR");
            }
        }
        
        public static string IDS_REDO_GENERIC_COMMENT_COLOR
        {
            get
            {
                return GetString("IDS_REDO_GENERIC_COMMENT_COLOR");
            }
        }
        
        public static string IDS_UNDO_GENERIC_COMMENT_OPACITY
        {
            get
            {
                return GetString("IDS_UNDO_GENERIC_COMMENT_OPACITY");
            }
        }
        
        public static string IDS_REDO_GENERIC_COMMENT_OPACITY
        {
            get
            {
                return GetString("IDS_REDO_GENERIC_COMMENT_OPACITY");
            }
        }

        /// <summary>
        /// Start of the SHORT_STRING undo and redo keys, separate from the longer forms above.
        /// </summary>
        public static string IDS_UNDO_SHORT_STRING_DELETE
        {
            get
            {
                return GetString("IDS_UNDO_SHORT_STRING_DELETE");
            }
        }
        
        public static string IDS_REDO_SHORT_STRING_DELETE
        {
            get
            {
                return GetString("IDS_REDO_SHORT_STRING_DELETE");
            }
        }
        
        public static string IDS_UNDO_SHORT_STRING_ROTATE
        {
            get
            {
                return GetString("IDS_UNDO_SHORT_STRING_ROTATE");
            }
        }
        
        public static string IDS_REDO_SHORT_STRING_ROTATE
        {
            get
            {
                return GetString("IDS_REDO_SHORT_STRING_ROTATE");
            }
        }
        
        public static string IDS_UNDO_SHORT_STRING_MOVE
        {
            get
            {
                return GetString("IDS_UNDO_SHORT_STRING_MOVE");
            }
        }
        
        public static string IDS_REDO_SHORT_STRING_MOVE
        {
            get
            {
                return GetString("IDS_REDO_SHORT_STRING_MOVE");
            }
        }
        
        /// <summary>
        /// Short-string key for paragraph font, distinct from IDS_UNDO_PARAGRAPH_TEXT_FONT.
        /// </summary>
        public static string IDS_UNDO_SHORT_STRING_PARAGRAPH_TEXT_FONT
        {
            get
            {
                return GetString("IDS_UNDO_SHORT_STRING_PARAGRAPH_TEXT_FONT");
            }
        }
        
        public static string IDS_REDO_SHORT_STRING_PARAGRAPH_TEXT_FONT
        {
            get
            {
                return GetString("IDS_REDO_SHORT_STRING_PARAGRAPH_TEXT_FONT");
            }
        }
        
        public static string IDS_UNDO_SHORT_STRING_COLOR
        {
            get
            {
                return GetString("IDS_UNDO_SHORT_STRING_COLOR");
            }
        }
        
        public static string IDS_REDO_SHORT_STRING_COLOR
        {
            get
            {
                return GetString("IDS_REDO_SHORT_STRING_COLOR");
            }
        }
        
        public static string IDS_UNDO_SHORT_STRING_PARAGRAPH_RESIZE
        {
            get
            {
                return GetString("IDS_UNDO_SHORT_STRING_PARAGRAPH_RESIZE");
            }
        }
        
        public static string IDS_REDO_SHORT_STRING_PARAGRAPH_RESIZE
        {
            get
            {
                return GetString("IDS_REDO_SHORT_STRING_PARAGRAPH_RESIZE");
            }
        }
        
        public static string IDS_UNDO_SHORT_STRING_MOVE_RESIZE
        {
            get
            {
                return GetString("IDS_UNDO_SHORT_STRING_MOVE_RESIZE");
            }
        }
        
        public static string IDS_REDO_SHORT_STRING_MOVE_RESIZE
        {
            get
            {
                return GetString("IDS_REDO_SHORT_STRING_MOVE_RESIZE");
            }
        }
        
        public static string IDS_UNDO_SHORT_STRING_ADD_STICKY
        {
            get
            {
                return GetString("IDS_UNDO_SHORT_STRING_ADD_STICKY");
            }
        }
        
        public static string IDS_REDO_SHORT_STRING_ADD_STICKY
        {
            get
            {
                return GetString("IDS_REDO_SHORT_STRING_ADD_STICKY");
            }
        }
        
        public static string IDS_UNDO_SHORT_STRING_OPACITY
        {
            get
            {
                return GetString("IDS_UNDO_SHORT_STRING_OPACITY");
            }
        }
        
        public static string IDS_REDO_SHORT_STRING_OPACITY
        {
            get
            {
                return GetString("IDS_REDO_SHORT_STRING_OPACITY");
            }
        }
        
        public static string IDS_UNDO_SHORT_STRING_CLEAR
        {
            get
            {
                return GetString("IDS_UNDO_SHORT_STRING_CLEAR");
            }
        }
        
        public static string IDS_REDO_SHORT_STRING_CLEAR
        {
            get
            {
                return GetString("IDS_REDO_SHORT_STRING_CLEAR");
            }
        }
        
        public static string IDS_UNDO_SHORT_STRING_ADD_FREETEXT
        {
            get
            {
                return GetString("IDS_UNDO_SHORT_STRING_ADD_FREETEXT");
            }
        }
        
        public static string IDS_REDO_SHORT_STRING_ADD_FREETEXT
        {
            get
            {
                return GetString("IDS_REDO_SHORT_STRING_ADD_FREETEXT");
            }
        }
        
        /// <summary>
        /// Last short-string pair, for freeform thickness.
        /// </summary>
        public static string IDS_UNDO_SHORT_STRING_FREEFORM_THICKNESS
        {
            get
            {
                return GetString("IDS_UNDO_SHORT_STRING_FREEFORM_THICKNESS");
            }
        }
        
        public static string IDS_REDO_SHORT_STRING_FREEFORM_THICKNESS
        {
            get
            {
                return GetString("IDS_REDO_SHORT_STRING_FREEFORM_THICKNESS");
            }
        }
        
        /// <summary>
        /// Signature place and clear texts close the list; new keys go after them, following the
        /// same literal-equals-name pattern.
        /// </summary>
        public static string IDS_PLACE_SIGNATURE_STR
        {
            get
            {
                return GetString("IDS_PLACE_SIGNATURE_STR");
            }
        }
        
        /// <summary>
        /// Final getter; Validate in DEBUG builds covers it like every other static property.
        /// </summary>
        public static string IDS_CLEAR_SIGNATURE_STR
        {
            get
            {
                return GetString("IDS_CLEAR_SIGNATURE_STR");
            }
        }
    }
}
