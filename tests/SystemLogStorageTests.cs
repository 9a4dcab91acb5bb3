/*
 * Writes messages through SystemLogHelper or SystemLog.Create and reads them back. The checks
 * cover lookup by context, by event type and by Id, the mapping from localized strings, and a
 * purge limited to one context's old rows.
 */
using System;
using TrackIt.Core.BOM;
using TrackIt.Core.BOM.SystemLog;
using TrackIt.Core.DataAccess;
using TrackIt.Framework.Component;
using Xunit;

namespace TrackIt.Core.SystemLog.Tests
{
	public class SystemLogStorageTests
	{
		public SystemLogStorageTests()
		{
			// xUnit builds a new instance for each test, so the test configuration is saved again
			// before every test.
			TestConfiguration.Save();
		}

		[Fact]
		public void CreatedMessagesAreFoundByContext()
		{
			Context context = TestConfiguration.NewContext(30);
			// The DAO matches only on ContextName, so this check needs the two contexts to differ
			// in Name.
			Context other = TestConfiguration.NewContext(30);
			SystemLogHelper.Create(context, EventType.Warning, 10, new[] { "a", "b" }, 11, new[] { "c" }, "details");
			SystemLogHelper.Create(other, EventType.Warning, 20);

			using (DBSession session = TestConfiguration.OpenSession())
			using (SystemLog systemLog = SystemLogFactory.GetInstance(null))
			{
				SystemLogMessage message = Assert.Single(systemLog.FindMessages(session, context));
				Assert.Equal(context.Name, message.Context.Name);
				Assert.Equal(30, message.Context.PurgeDays);
				Assert.Equal(EventType.Warning, message.EventType);
				Assert.Equal(10, message.MetadataId);
				Assert.Equal(new[] { "a", "b" }, message.SubstitutionValues);
				Assert.Equal(11, message.DetailsMetadataId);
				Assert.Equal(new[] { "c" }, message.DetailsSubstitutionValues);
				Assert.Equal("details", message.Details);
				// The helper gives the message a CreateDate, which must fall within the last
				// minute.
				Assert.InRange(message.CreateDate, DateTime.Now.AddMinutes(-1), DateTime.Now);
			}
		}

		[Fact]
		public void LocalizedStringsGiveTheirMetadataOr7400()
		{
			Context context = TestConfiguration.NewContext(30);
			SystemLogHelper.Create(context, EventType.Error, new LocalizedString { Text = "summary" },
				new SystemLogLocalizedString { Text = "detail", DetailsText = "free text" });
			SystemLogHelper.Create(context, EventType.Error, new LocalizedString { UIFieldId = 42, SubstitutionValues = new[] { "v" } }, null);

			using (DBSession session = TestConfiguration.OpenSession())
			using (SystemLog systemLog = SystemLogFactory.GetInstance(null))
			{
				SystemLogMessageCollection messages = systemLog.FindMessages(session, context);
				Assert.Equal(2, messages.Count);
				// A summary with no UIFieldId gives MetadataId 7400, and its Text becomes the only
				// substitution value. The details string is mapped the same way.
				Assert.Equal(7400, messages[0].MetadataId);
				Assert.Equal(new[] { "summary" }, messages[0].SubstitutionValues);
				Assert.Equal(7400, messages[0].DetailsMetadataId);
				Assert.Equal(new[] { "detail" }, messages[0].DetailsSubstitutionValues);
				Assert.Equal("free text", messages[0].Details);
				Assert.Equal(42, messages[1].MetadataId);
				Assert.Equal(new[] { "v" }, messages[1].SubstitutionValues);
				// A null details string leaves DetailsMetadataId null, the details list empty and
				// Details null.
				Assert.Null(messages[1].DetailsMetadataId);
				Assert.Empty(messages[1].DetailsSubstitutionValues);
				Assert.Null(messages[1].Details);
			}
		}

		[Fact]
		public void MessagesAreFoundByEventType()
		{
			Context context = TestConfiguration.NewContext(30);
			SystemLogHelper.Create(context, EventType.Information, 1);
			SystemLogHelper.Create(context, EventType.Error, 2);

			using (DBSession session = TestConfiguration.OpenSession())
			using (SystemLog systemLog = SystemLogFactory.GetInstance(null))
			{
				Assert.Equal(2, Assert.Single(systemLog.FindMessages(session, context, EventType.Error)).MetadataId);
				Assert.Empty(systemLog.FindMessages(session, context, EventType.Warning));
			}
		}

		[Fact]
		public void GetMessageReadsAMessageById()
		{
			SystemLogMessage message = new SystemLogMessage { Context = TestConfiguration.NewContext(30), MetadataId = 5, CreateDate = DateTime.Now };

			using (DBSession session = TestConfiguration.OpenSession())
			using (SystemLog systemLog = SystemLogFactory.GetInstance(null))
			{
				// Create fills in message.Id, which the reads below use.
				systemLog.Create(message);
				Assert.Equal(5, systemLog.GetMessage(session, message.Id).MetadataId);
				// An Id a million past the new one is expected to have no row, so the read returns
				// null.
				Assert.Null(systemLog.GetMessage(session, message.Id + 1000000));
			}
		}

		[Fact]
		public void PurgeRemovesOnlyTheContextsOldMessages()
		{
			// PurgeDays 2 puts the cutoff two days back. The rows dated three days back fall
			// before it, while the row written now does not.
			Context context = TestConfiguration.NewContext(2);
			Context other = TestConfiguration.NewContext(2);
			using (SystemLog systemLog = SystemLogFactory.GetInstance(null))
			{
				systemLog.Create(new SystemLogMessage { Context = context, MetadataId = 1, CreateDate = DateTime.Now.AddDays(-3) });
				systemLog.Create(new SystemLogMessage { Context = other, MetadataId = 2, CreateDate = DateTime.Now.AddDays(-3) });
			}
			SystemLogHelper.Create(context, EventType.Information, 3);

			// Only the old row of this context is deleted. The other context's equally old row
			// survives because Purge matches on ContextName.
			Assert.Equal(1, SystemLogHelper.Purge(context));
			using (DBSession session = TestConfiguration.OpenSession())
			using (SystemLog systemLog = SystemLogFactory.GetInstance(null))
			{
				Assert.Equal(3, Assert.Single(systemLog.FindMessages(session, context)).MetadataId);
				Assert.Single(systemLog.FindMessages(session, other));
			}
		}

		[Fact]
		public void GetInstanceInformationNamesTheComponent()
		{
			InstanceInformation information = SystemLogFactory.GetInstanceInformation();
			Assert.Equal("SystemLog", information.ComponentName);
			Assert.Equal(Environment.MachineName, information.MachineName);
		}
	}
}
