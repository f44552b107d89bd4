/*
 * Home-screen subscription status, separate from the CPDF enum of the same name.
 */
namespace HomeScreen {
    public enum SubscriptionState {
        kIsSubscribed = 1,
        kNotSubscribed = 2,
        kProcessing = 3
    }
}
