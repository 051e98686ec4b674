/*
 * Plain currency record without change notification; unlike the database CurrencyItem, it stores
 * NumericCode as an int rather than a string.
 */
namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    public class Currency
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string AlphabeticCode { get; set; }
        public int NumericCode { get; set; }
        public int MinorUnit { get; set; }
        public string Symbol { get; set; }
        public bool IsVirtual { get; set; }
        public bool IsActive { get; set; }
    }
}
