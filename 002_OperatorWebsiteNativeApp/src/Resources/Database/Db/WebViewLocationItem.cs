/*
 * Database row linking a WebViewLocationEnum value to a URL; only Id is a key, so nothing stops
 * two rows from sharing one location type.
 */
using Operator.Website.NativeApp.Resources.CustomObjects;

namespace Operator.Website.NativeApp.Resources.Database.Db
{
    public class WebViewLocationItem
    {
        [SQLite.PrimaryKey, SQLite.AutoIncrement]
        public int Id { get; set; }

        public WebViewLocationEnum WebViewLocationType { get; set; }

        public string Url { get; set; }
    }
}
