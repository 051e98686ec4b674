/*
 * Lists self-exclusion periods; codes 7 to 10 follow LimitPeriodSuspendSelf's 0 to 6, and
 * Unlimited is 127.
 */
namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient
{
    public enum LimitPeriodSelfExclusion
    {
        Month6 = 0x7,
        Year1 = 0x8,
        Year2 = 0x9,
        Year5 = 0xa,
        Unlimited = 127,
    }
}
