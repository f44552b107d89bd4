/*
 * Analytics opt-in states, where -1 means unset and 2 means suppressed.
 */
namespace JalvoZa.Analytics {
    public enum OptinOptions {
        OPTIN_UNSET = -1,
        OPTIN_DECLINED = 0,
        OPTIN_ACCEPTED = 1,
        OPTIN_SUPPRESSED = 2
    }
}
