/*
 * Database row whose only column is a caller-supplied Id serving as its primary key.
 */
namespace Operator.Website.NativeApp.Resources.Database.Db
{
    public class SupportedDocumentTypeItem
    {
        [SQLite.PrimaryKey]
        public int Id { get; set; }
    }
}
