/*
 * Permission scopes passed as an array when building the authorization URI.
 */
namespace OneDrive.API.REST
{
    public enum LiveApiScope {
        kBasic = 1,
        kSignin = 2,
        kOfflineAccess = 3,
        kSkydriveUpdate = 4
    }
}
