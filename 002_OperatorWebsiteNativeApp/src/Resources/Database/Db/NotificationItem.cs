/*
 * Database row for one notification entry; SQLite assigns Id on insert, and Code is a separate
 * long value.
 */
namespace Operator.Website.NativeApp.Resources.Database.Db
{
    public class NotificationItem
    {
        [SQLite.PrimaryKey, SQLite.AutoIncrement]
        public int Id { get; set; }

        public string Name { get; set; }

        public long Code { get; set; }

        public string NameGeo { get; set; }
    }
}
