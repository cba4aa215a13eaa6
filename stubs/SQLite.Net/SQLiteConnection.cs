// Replacement for the SQLite.Net ORM: a connection to one SQLite file, on Microsoft.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.Sqlite;
using SQLite.Net.Interop;

namespace SQLite.Net
{
	/// <summary>
	/// Opens the file on construction (creating it when missing). Every value goes into the SQL
	/// as a parameter; only table and column names are written into the text.
	/// </summary>
	public class SQLiteConnection : IDisposable
	{
		readonly SqliteConnection connection;

		public SQLiteConnection(ISQLitePlatform platform, string databasePath)
		{
			Platform = platform;
			DatabasePath = databasePath;
			connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = databasePath }.ToString());
			connection.Open();
		}

		public ISQLitePlatform Platform { get; private set; }
		public string DatabasePath { get; private set; }

		/// <summary>
		/// Creates the table and its indexes when they don't exist yet.
		/// </summary>
		public int CreateTable<T>()
		{
			var map = TableMapping.Get(typeof(T));
			var sql = "CREATE TABLE IF NOT EXISTS " + map.QuotedTableName + " (" + string.Join(", ", map.Columns.Select(c => c.Definition)) + ")";
			var result = Execute(sql);

			foreach (var column in map.Columns.Where(c => c.IsIndexed))
			{
				Execute("CREATE INDEX IF NOT EXISTS " + TableMapping.Quote(map.TableName + "_" + column.Name) + " ON " + map.QuotedTableName + " (" + TableMapping.Quote(column.Name) + ")");
			}

			return result;
		}

		/// <summary>
		/// The row whose primary key equals pk, or null when there is none (or pk is null).
		/// </summary>
		public T Find<T>(object pk)
			where T : new()
		{
			var map = TableMapping.Get(typeof(T));
			var key = RequirePrimaryKey(map, "find");
			if (pk == null)
			{
				return default(T);
			}

			var rows = Read<T>(map, "SELECT " + map.SelectColumns + " FROM " + map.QuotedTableName + " WHERE " + TableMapping.Quote(key.Name) + " = @pk LIMIT 1", pk);
			return rows.FirstOrDefault();
		}

		/// <summary>
		/// Inserts every mapped column; a key that already exists fails with SQLite's constraint
		/// error. Returns the number of rows added.
		/// </summary>
		public int Insert(object obj)
		{
			if (obj == null)
			{
				return 0;
			}

			var map = TableMapping.Get(obj.GetType());
			using (var command = connection.CreateCommand())
			{
				var names = new List<string>();
				var parameters = new List<string>();
				for (var i = 0; i < map.Columns.Length; i++)
				{
					names.Add(TableMapping.Quote(map.Columns[i].Name));
					parameters.Add("@p" + i);
					command.Parameters.AddWithValue("@p" + i, map.Columns[i].GetDbValue(obj));
				}

				command.CommandText = "INSERT INTO " + map.QuotedTableName + " (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", parameters) + ")";
				return command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Writes every mapped column of the row with the object's primary key. Returns the number
		/// of rows changed: 0 when no row has that key.
		/// </summary>
		public int Update(object obj)
		{
			if (obj == null)
			{
				return 0;
			}

			var map = TableMapping.Get(obj.GetType());
			var key = RequirePrimaryKey(map, "update");
			var columns = map.Columns.Where(c => !c.IsPrimaryKey).ToArray();
			using (var command = connection.CreateCommand())
			{
				var assignments = new List<string>();
				for (var i = 0; i < columns.Length; i++)
				{
					assignments.Add(TableMapping.Quote(columns[i].Name) + " = @p" + i);
					command.Parameters.AddWithValue("@p" + i, columns[i].GetDbValue(obj));
				}

				command.Parameters.AddWithValue("@pk", key.GetDbValue(obj));
				command.CommandText = "UPDATE " + map.QuotedTableName + " SET " + string.Join(", ", assignments) + " WHERE " + TableMapping.Quote(key.Name) + " = @pk";
				return command.ExecuteNonQuery();
			}
		}

		public TableQuery<T> Table<T>()
			where T : new()
		{
			return new TableQuery<T>(this);
		}

		public void Close()
		{
			connection.Close();
		}

		public void Dispose()
		{
			connection.Dispose();
		}

		internal List<T> ReadAll<T>()
			where T : new()
		{
			var map = TableMapping.Get(typeof(T));
			return Read<T>(map, "SELECT " + map.SelectColumns + " FROM " + map.QuotedTableName, null);
		}

		List<T> Read<T>(TableMapping map, string sql, object pk)
			where T : new()
		{
			var rows = new List<T>();
			using (var command = connection.CreateCommand())
			{
				command.CommandText = sql;
				if (pk != null)
				{
					command.Parameters.AddWithValue("@pk", pk);
				}

				using (var reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						var row = new T();
						for (var i = 0; i < map.Columns.Length; i++)
						{
							map.Columns[i].SetFromDb(row, reader.GetValue(i));
						}
						rows.Add(row);
					}
				}
			}
			return rows;
		}

		int Execute(string sql)
		{
			using (var command = connection.CreateCommand())
			{
				command.CommandText = sql;
				return command.ExecuteNonQuery();
			}
		}

		static ColumnMapping RequirePrimaryKey(TableMapping map, string action)
		{
			if (map.PrimaryKey == null)
			{
				throw new NotSupportedException("Cannot " + action + " " + map.TableName + ": it has no primary key");
			}
			return map.PrimaryKey;
		}
	}
}
