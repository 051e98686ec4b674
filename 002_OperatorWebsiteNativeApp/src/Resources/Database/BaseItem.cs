/*
 * Gives stored entities an auto-incremented integer primary key and the change-notification base
 * type.
 */
using SQLite;
using System.Text.Json.Serialization;
using Operator.Website.NativeApp.Resources.Classes;
namespace Operator.Website.NativeApp.Resources.Database
{
	public class BaseItem : ObservableObject
	{
		[PrimaryKey, AutoIncrement]
		public int Id { get; set; }
	}
}
