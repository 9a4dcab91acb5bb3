/*
 * Stores and reads SystemLogMessage rows through parameterized SQLite commands. Every command
 * first runs the CREATE TABLE IF NOT EXISTS statement, so an empty database works on the first
 * call. Read turns rows back into messages in the column order of Select. The context is stored as
 * its name plus a copy of its PurgeDays, and all lookups and purges match on the name alone.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using Microsoft.Data.Sqlite;
using TrackIt.Core.BOM.SystemLog;
using TrackIt.Core.DataAccess;

namespace TrackIt.Core.SystemLog
{
	/// <summary>
	/// Stores and reads system log messages in the SystemLogMessage table, made when it is missing.
	/// Substitution value lists are stored as JSON, CreateDate as ticks.
	/// </summary>
	public static class SystemLogMessageDAO
	{
		/// <summary>
		/// A row keeps the PurgeDays value its context had when the row was written. Purge uses the
		/// PurgeDays of the context passed to it instead.
		/// </summary>
		private const String TableDefinition = "CREATE TABLE IF NOT EXISTS SystemLogMessage (Id INTEGER PRIMARY KEY AUTOINCREMENT, "
			+ "ContextName TEXT, PurgeDays INTEGER, EventType INTEGER, MetadataId INTEGER, SubstitutionValues TEXT, "
			+ "DetailsMetadataId INTEGER, DetailsSubstitutionValues TEXT, Details TEXT, CreateDate INTEGER)";

		/// <summary>
		/// Read fetches columns by index, 0 being Id and 9 being CreateDate, so this list must keep
		/// that order. The trailing space lets a WHERE clause be appended directly.
		/// </summary>
		private const String Select = "SELECT Id, ContextName, PurgeDays, EventType, MetadataId, SubstitutionValues, "
			+ "DetailsMetadataId, DetailsSubstitutionValues, Details, CreateDate FROM SystemLogMessage ";

		/// <summary>
		/// Stores the message and gives it its Id.
		/// </summary>
		public static void Create(DBSession session, SystemLogMessage message)
		{
			// RETURNING Id makes ExecuteScalar yield the id SQLite gives the new row.
			using (SqliteCommand command = Command(session, "INSERT INTO SystemLogMessage (ContextName, PurgeDays, EventType, "
				+ "MetadataId, SubstitutionValues, DetailsMetadataId, DetailsSubstitutionValues, Details, CreateDate) VALUES ($contextName, "
				+ "$purgeDays, $eventType, $metadataId, $substitutionValues, $detailsMetadataId, $detailsSubstitutionValues, $details, "
				+ "$createDate) RETURNING Id"))
			{
				// A message with a null Context throws NullReferenceException here, before
				// anything is written.
				command.Parameters.AddWithValue("$contextName", message.Context.Name);
				command.Parameters.AddWithValue("$purgeDays", message.Context.PurgeDays);
				// The enum is stored as its int: Information is 0, Warning 1 and Error 2.
				command.Parameters.AddWithValue("$eventType", (int)message.EventType);
				command.Parameters.AddWithValue("$metadataId", message.MetadataId);
				// An empty list is stored as [] rather than NULL, so Read can always deserialize
				// the column, for example ["a","b"].
				command.Parameters.AddWithValue("$substitutionValues", JsonSerializer.Serialize(message.SubstitutionValues));
				// The cast boxes the int? so that a null value stays null and ?? can swap in
				// DBNull.
				command.Parameters.AddWithValue("$detailsMetadataId", (Object)message.DetailsMetadataId ?? DBNull.Value);
				command.Parameters.AddWithValue("$detailsSubstitutionValues", JsonSerializer.Serialize(message.DetailsSubstitutionValues));
				command.Parameters.AddWithValue("$details", (Object)message.Details ?? DBNull.Value);
				// The ticks are stored without the DateTimeKind, and Read marks them Local.
				command.Parameters.AddWithValue("$createDate", message.CreateDate.Ticks);
				message.Id = (long)command.ExecuteScalar();
			}
		}

		/// <summary>
		/// The message with that id, or null.
		/// </summary>
		public static SystemLogMessage Retrieve(DBSession session, Object id)
		{
			// The command is not wrapped in using here because Read disposes it.
			SqliteCommand command = Command(session, Select + "WHERE Id = $id");
			command.Parameters.AddWithValue("$id", id);
			SystemLogMessageCollection messages = Read(command);
			return messages.Count == 0 ? null : messages[0];
		}

		public static SystemLogMessageCollection FindMessagesByContext(DBSession session, Context context)
		{
			// Two Context objects with the same Name see the same rows. ORDER BY Id returns the
			// rows in insertion order.
			SqliteCommand command = Command(session, Select + "WHERE ContextName = $contextName ORDER BY Id");
			command.Parameters.AddWithValue("$contextName", context.Name);
			return Read(command);
		}

		public static SystemLogMessageCollection FindMessagesByContextAndEventType(DBSession session, Context context, EventType eventType)
		{
			SqliteCommand command = Command(session, Select + "WHERE ContextName = $contextName AND EventType = $eventType ORDER BY Id");
			command.Parameters.AddWithValue("$contextName", context.Name);
			command.Parameters.AddWithValue("$eventType", (int)eventType);
			return Read(command);
		}

		/// <summary>
		/// Deletes the context's messages created more than its PurgeDays days ago, and returns how many.
		/// </summary>
		public static int Purge(DBSession session, Context context)
		{
			// The comparison is strict, so a row whose CreateDate equals the cutoff is kept.
			using (SqliteCommand command = Command(session, "DELETE FROM SystemLogMessage WHERE ContextName = $contextName AND CreateDate < $before"))
			{
				command.Parameters.AddWithValue("$contextName", context.Name);
				// With PurgeDays 2, the cutoff is two days before now. A row dated three days ago
				// is deleted and a row written just now is kept.
				command.Parameters.AddWithValue("$before", DateTime.Now.AddDays(-context.PurgeDays).Ticks);
				// ExecuteNonQuery returns the number of deleted rows, which becomes Purge's
				// result.
				return command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// A command for the sql, once the table is there.
		/// </summary>
		private static SqliteCommand Command(DBSession session, String sql)
		{
			// The same command runs the table definition first and is then reused for the sql, so
			// each call costs one extra statement.
			SqliteCommand command = session.Connection.CreateCommand();
			command.CommandText = TableDefinition;
			command.ExecuteNonQuery();
			command.CommandText = sql;
			return command;
		}

		private static SystemLogMessageCollection Read(SqliteCommand command)
		{
			SystemLogMessageCollection messages = new SystemLogMessageCollection();
			// Disposing the command here covers the callers that create it without using.
			using (command)
			using (SqliteDataReader reader = command.ExecuteReader())
			{
				while (reader.Read())
				{
					SystemLogMessage message = new SystemLogMessage();
					message.Id = reader.GetInt64(0);
					message.Context = new Context { Name = reader.GetString(1), PurgeDays = reader.GetInt32(2) };
					message.EventType = (EventType)reader.GetInt32(3);
					message.MetadataId = reader.GetInt32(4);
					message.SubstitutionValues.AddRange(JsonSerializer.Deserialize<List<String>>(reader.GetString(5)));
					// DetailsMetadataId and Details are the nullable columns, so they are checked
					// for NULL before being read.
					message.DetailsMetadataId = reader.IsDBNull(6) ? null : reader.GetInt32(6);
					message.DetailsSubstitutionValues.AddRange(JsonSerializer.Deserialize<List<String>>(reader.GetString(7)));
					message.Details = reader.IsDBNull(8) ? null : reader.GetString(8);
					// The stored ticks are read back as local time, which matches the DateTime.Now
					// values that Purge compares against.
					message.CreateDate = new DateTime(reader.GetInt64(9), DateTimeKind.Local);
					messages.Add(message);
				}
			}
			return messages;
		}
	}
}
