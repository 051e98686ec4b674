/*
 * Database row holding one required document type as text, with an auto-incremented Id.
 */
namespace Operator.Website.NativeApp.Resources.Database.Db
{
    public class RequiredDocumentTypeItem
    {
        [SQLite.PrimaryKey, SQLite.AutoIncrement]
        public int Id { get; set; }

        public string DocType { get; set; }
    }
}
