/*
 * Database row for one currency, keyed by a caller-supplied Id; NumericCode is a string here,
 * while Currency in CustomObjects holds it as an int.
 */
namespace Operator.Website.NativeApp.Resources.Database.Db
{
    public class CurrencyItem
    {
        [SQLite.PrimaryKey]
        public int Id { get; set; }

        public string Name { get; set; }

        public string AlphabeticCode { get; set; }

        public string NumericCode { get; set; }

        public int MinorUnit { get; set; }

        public string Symbol { get; set; }

        public bool IsVirtual { get; set; }

        public bool IsActive { get; set; }
    }
}
