/*
 * Database row for one document type with a name, a key and a Visible flag, keyed by a
 * caller-supplied Id.
 */
namespace Operator.Website.NativeApp.Resources.Database.Db
{
    public class DocumentTypeItem
    {
        [SQLite.PrimaryKey]
        public int Id { get; set; }

        public string Name { get; set; }

        public string Key { get; set; }

        public bool Visible { get; set; }
    }
}
