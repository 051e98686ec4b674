/*
 * Database row naming one address field, with Required, Kyc and Profile flags; SQLite assigns Id
 * on insert.
 */
namespace Operator.Website.NativeApp.Resources.Database.Db
{
    public class AddressFieldItem
    {
        [SQLite.PrimaryKey, SQLite.AutoIncrement]
        public int Id { get; set; }

        public string Name { get; set; }

        public bool Required { get; set; }

        public bool Kyc { get; set; }

        public bool Profile { get; set; }
    }
}
