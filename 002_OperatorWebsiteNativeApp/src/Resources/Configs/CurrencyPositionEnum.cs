namespace Operator.Website.NativeApp.Resources.Configs
{
    /// <summary>
    /// Whether the currency symbol stands before or after the amount.
    /// </summary>
    public enum CurrencyPositionEnum
    {
        Start,
        End
    }
}
