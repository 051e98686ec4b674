/*
 * Lists kinds of player limit, covering money limits, exclusion, suspension, session length,
 * reality checks and regulatory exclusion.
 */
namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient
{
    public enum LimitType
    {
        Deposit = 0,
        Wager = 1,
        Loss = 2,
        SelfExclusion = 3,
        SelfSuspension = 4,
        SessionDuration = 5,
        RealityCheck = 6,
        RegulatoryExclusion = 7
    }
}
