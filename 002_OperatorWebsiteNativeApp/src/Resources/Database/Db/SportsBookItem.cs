/*
 * Database row holding one Name and Value string pair, with an auto-incremented Id.
 */
namespace Operator.Website.NativeApp.Resources.Database.Db
{
    public class SportsBookItem
    {
        [SQLite.PrimaryKey, SQLite.AutoIncrement]
        public int Id { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
