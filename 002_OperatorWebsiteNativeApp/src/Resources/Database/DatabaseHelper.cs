/*
 * Lazily opens one SQLite connection and hands out queries over the table for T. Because the
 * fields are static inside a generic class, each closed type T gets its own connection and only
 * creates its own table. The first read of Database builds the connection; MainDatabase reads
 * Database, so the first call to either one opens the connection.
 */
using System;
using System.IO;
using Operator.Website.NativeApp.Resources.Classes;
using SQLite;
namespace Operator.Website.NativeApp.Resources.Database
{
	public class DatabaseHelper<T> where T : new()
	{
		private static SQLiteAsyncConnection _database;
		private static AsyncTableQuery<T> _mainDatabase;
		public static SQLiteAsyncConnection Database
		{
			get
			{
				try
				{
					if (_database == null)
					{
						// Create: the folder may not exist yet, and without this option its path
						// would come back empty.
						var folder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments, Environment.SpecialFolderOption.Create);
						var dbPath = Path.Combine(folder, "Torsavex.db3");
						_database = new SQLiteAsyncConnection(dbPath, storeDateTimeAsTicks: true);
						// Blocks until T's table exists, so callers never query a table that has
						// not been created. CreateTable leaves an existing table in place.
						_database.CreateTableAsync<T>().Wait();
					}
					return _database;
				}
				catch (Exception e)
				{
					// Failures are logged, not rethrown; the getter then returns null, and the
					// next read tries again.
					SystemResources.LogError(e);
				}
				return null;
			}
		}

		public static AsyncTableQuery<T> MainDatabase
		{
			get
			{
				// Builds a new query over T's table on every read rather than returning the cached
				// one.
				_mainDatabase = Database.Table<T>();
				return _mainDatabase;
			}
		}
	}
}
