/*
 * Numbered stages of an OAuth sign-in, from 1 to 6.
 */
namespace Services.Utils.OAuth {
    public enum SignInStatus {
        kConnecting = 1,
        kConnected = 2,
        kSigningIn = 3,
        kSignInScreenIsShowing = 4,
        kAuthorized = 5,
        kSignedIn = 6
    }
}
