using System.Data;
using System.Data.SQLite;
using System.IO;

namespace ESSaverBase
{
	/// <summary>
	/// The ESSaver database: essaver.sqlite in the folder of the INI's DatabaseLocation, opened as the
	/// forms open it. Values go in as parameters @p0, @p1, ... in the order given.
	/// </summary>
	public static class Database
	{
		public static string FilePath => Path.Combine(Path.GetDirectoryName(ESSaverSingleton.Instance.DatabaseLocation), "essaver.sqlite");

		public static SQLiteConnection Open()
		{
			var connection = new SQLiteConnection("Data Source=" + FilePath + ";New=True;Compress=True;Synchronous=Off");
			connection.Open();
			return connection;
		}

		/// <summary>Runs an INSERT, UPDATE or DELETE; returns the number of rows changed.</summary>
		public static int Execute(string sql, params object[] values)
		{
			using (SQLiteConnection connection = Open())
			{
				return Execute(connection, sql, values);
			}
		}

		/// <summary>The same on a connection that is open already (within its transaction).</summary>
		public static int Execute(SQLiteConnection connection, string sql, params object[] values)
		{
			using (SQLiteCommand command = Command(connection, sql, values))
			{
				return command.ExecuteNonQuery();
			}
		}

		public static DataTable Query(string sql, params object[] values)
		{
			using (SQLiteConnection connection = Open())
			using (SQLiteCommand command = Command(connection, sql, values))
			using (var adapter = new SQLiteDataAdapter(command))
			{
				var table = new DataTable();
				adapter.Fill(table);
				return table;
			}
		}

		private static SQLiteCommand Command(SQLiteConnection connection, string sql, object[] values)
		{
			SQLiteCommand command = connection.CreateCommand();
			command.CommandText = sql;
			for (int i = 0; i < values.Length; i++)
				command.Parameters.AddWithValue("@p" + i, values[i]);
			return command;
		}
	}
}
