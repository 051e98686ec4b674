/*
 * Database row for one country. The key has no AutoIncrement, so the caller supplies Id, and
 * inserting a second row with the same Id violates the primary key.
 */
namespace Operator.Website.NativeApp.Resources.Database.Db
{
    public class CountryItem
    {
        [SQLite.PrimaryKey]
        public int Id { get; set; }

        public string Alpha2Code { get; set; }

        public string Alpha3Code { get; set; }

        public string Name { get; set; }

        public bool IsAvailable { get; set; }

        public int AgeLimit { get; set; }

        public int DialCode { get; set; }
    }
}
