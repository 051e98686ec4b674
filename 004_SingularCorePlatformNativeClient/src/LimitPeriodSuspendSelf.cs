/*
 * Lists self-suspension periods from one day to three months, coded 0 to 6 in order of length.
 */
namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient
{
    public enum LimitPeriodSuspendSelf
    {
        Day1 = 0,
        Day2 = 1,
        Day3 = 2,
        Week1 = 3,
        Week2 = 4, 
        Month1 = 5,
        Month3 = 6
    }
}
