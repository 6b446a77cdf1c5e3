/*
 * Lists nag states, with None as zero; Trial and TrialExpired are aliases equal to ActiveTrial (1)
 * and ExpiredTrial (2), not separate states.
 */
namespace PerfectIt.DataTypes
{
    public enum NagType
    {
        None,
        ActiveTrial,
        ExpiredTrial,
        SubscriptionExpiring,
        SubscriptionExpired,
        GracePeriodExpiring,
        GracePeriodExpired,
        PowerPointLocked,
        Trial = ActiveTrial,
        TrialExpired = ExpiredTrial
    }
}
