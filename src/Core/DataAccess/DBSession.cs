using System;
using Microsoft.Data.Sqlite;

namespace TrackIt.Core.DataAccess
{
	/// <summary>
	/// A session on the database: one open SQLite connection, closed when the session is disposed.
	/// </summary>
	public class DBSession : IDisposable
	{
		public DBSession(String connectionString)
		{
			Connection = new SqliteConnection(connectionString);
			Connection.Open();
		}

		public SqliteConnection Connection { get; }

		public void Dispose()
		{
			Connection.Dispose();
		}
	}
}
