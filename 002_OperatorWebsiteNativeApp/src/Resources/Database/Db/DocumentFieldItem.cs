/*
 * Database row naming one document field, with HasId and HasNumber flags; SQLite assigns Id on
 * insert because the key auto-increments.
 */
namespace Operator.Website.NativeApp.Resources.Database.Db
{
    public class DocumentFieldItem
    {
        [SQLite.PrimaryKey, SQLite.AutoIncrement]
        public int Id { get; set; }

        public string Name { get; set; }

        public bool HasId { get; set; }

        public bool HasNumber { get; set; }
    }
}
