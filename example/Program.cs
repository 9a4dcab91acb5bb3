/*
 * Writes three messages through SystemLogHelper, two in a Billing context and one in an Import
 * context. It then opens its own DBSession and SystemLog instance to find the messages by context
 * and event type and to read one back by Id. Both are disposed before the Import context is
 * purged.
 */
using System;
using TrackIt.Core.BOM;
using TrackIt.Core.BOM.SystemLog;
using TrackIt.Core.DataAccess;

namespace TrackIt.Core.SystemLog.Example
{
	/// <summary>
	/// Records, finds, reads and purges system log messages on the shipped default configuration.
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			Context billing = new Context { Name = "Billing", PurgeDays = 30 };
			// PurgeDays 0 puts the cutoff in SystemLogMessageDAO.Purge at the moment of the purge,
			// so rows written earlier are older than it.
			Context import = new Context { Name = "Import", PurgeDays = 0 };

			SystemLogHelper.Create(billing, EventType.Information, 100, new[] { "invoice 17" }, "sent by mail");
			SystemLogHelper.Create(billing, EventType.Error, 101, new[] { "invoice 18" }, 200, new[] { "timeout" }, null);
			SystemLogHelper.Create(import, EventType.Warning, new LocalizedString { Text = "Import slow" },
				new SystemLogLocalizedString { Text = "12 s for 3 rows", DetailsText = "disk busy" });

			// Reads the connection string the same way SecureSystemLog.OpenSession does, so the
			// finds query the database that Create writes to.
			using (DBSession session = new DBSession(SystemLog.ConfigurationManager.OtherConfiguration["ConnectionString"]))
			using (SystemLog systemLog = SystemLogFactory.GetInstance(null))
			{
				// Rows are matched on ContextName and ordered by Id, so this count includes any
				// Billing rows that earlier runs left in the database.
				SystemLogMessageCollection messages = systemLog.FindMessages(session, billing);
				Console.WriteLine("Billing messages: " + messages.Count);
				Console.WriteLine("Billing errors: " + systemLog.FindMessages(session, billing, EventType.Error).Count);
				foreach (SystemLogMessage message in systemLog.FindMessages(session, import))
				{
					Print("Import", message);
				}
				// Two Billing messages were just written, so messages[0] exists and is the Billing
				// row with the lowest Id.
				Print("By id " + messages[0].Id, systemLog.GetMessage(session, messages[0].Id));
			}
			Console.WriteLine("Import messages purged: " + SystemLogHelper.Purge(import));
		}

		private static void Print(String title, SystemLogMessage message)
		{
			Console.WriteLine(title + ": " + message.EventType + " " + message.MetadataId + " (" + String.Join(", ", message.SubstitutionValues)
				+ ") details " + message.DetailsMetadataId + " (" + String.Join(", ", message.DetailsSubstitutionValues) + ") " + message.Details
				+ " at " + message.CreateDate);
		}
	}
}
