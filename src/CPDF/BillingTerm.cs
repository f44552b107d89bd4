/*
 * Enumerates subscription billing terms, with -1 reserved for an unknown term.
 */
namespace CPDF
{
    public enum BillingTerm
    {
        Unknown = -1,
        Monthly = 1,
        AnnualBilledMonthly = 2,
        AnnualBilledAnnually = 3
    }
}
