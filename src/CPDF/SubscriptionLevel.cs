/*
 * Ranks subscription tiers from Free (1) to VIP (5), with -1 meaning unknown.
 */
namespace CPDF
{
    public enum SubscriptionLevel
    {
        Unknown = -1,
        Free = 1,
        Basic = 2,
        Plus = 3,
        Premium = 4,
        VIP = 5
    }
}
