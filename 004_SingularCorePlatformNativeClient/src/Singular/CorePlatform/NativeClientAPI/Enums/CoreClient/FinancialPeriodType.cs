namespace Singular.CorePlatform.NativeClientAPI.Enums.CoreClient
{
    /// <summary>
    /// Period of a financial limit, as GetFinancialLimitResponse.PeriodType carries it (a bare
    /// uint there). The numbers match LimitPeriodSuspendSelf's Day1, Week1 and Month1.
    /// </summary>
    public enum FinancialPeriodType
    {
        Day = 0,
        Week = 3,
        Month = 5
    }
}
