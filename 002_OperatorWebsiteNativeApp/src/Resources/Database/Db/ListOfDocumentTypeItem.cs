/*
 * Database row pairing a caller-supplied Id with a name.
 */
namespace Operator.Website.NativeApp.Resources.Database.Db
{
    public class ListOfDocumentTypeItem
    {
        [SQLite.PrimaryKey]
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
