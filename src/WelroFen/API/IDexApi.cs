namespace WelroFen.API {
    /// <summary>
    /// Marks a set of service base URIs, as read from a service's master URI.
    /// </summary>
    public interface IDexApi {
    }
}
