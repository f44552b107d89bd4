/*
 * Lists subscription states, including two suspended variants, with -1 meaning unknown.
 */
namespace CPDF
{
    public enum SubscriptionState
    {
        Unknown = -1,
        Active = 1,
        Suspended = 2,
        Suspended30 = 3,
        Closed = 4,
        Stopped = 5
    }
}
