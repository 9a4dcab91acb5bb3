/*
 * Checks that the configured observer gets the pre and post hooks of Create and Purge in that
 * order. Create's hooks get the same message instance, and Purge's hooks get the caller's own
 * Context object.
 */
using System;
using System.Linq;
using TrackIt.Core.BOM.SystemLog;
using Xunit;

namespace TrackIt.Core.SystemLog.Tests
{
	public class ObserverTests
	{
		[Fact]
		public void TheConfiguredObserverIsToldOfCreateAndPurge()
		{
			TestConfiguration.Save();
			Context context = TestConfiguration.NewContext(30);
			// Calls is static and shared, so it is cleared before the run.
			RecordingObserver.Calls.Clear();

			SystemLogHelper.Create(context, EventType.Information, 7);
			SystemLogHelper.Purge(context);

			Assert.Equal(new[] { "PreCreate", "PostCreate", "PrePurge", "PostPurge" }, RecordingObserver.Calls.Select(call => call.Item1));
			SystemLogMessage message = Assert.IsType<SystemLogMessage>(RecordingObserver.Calls[0].Item2);
			Assert.Equal(7, message.MetadataId);
			Assert.Same(message, RecordingObserver.Calls[1].Item2);
			Assert.Same(context, RecordingObserver.Calls[2].Item2);
			Assert.Same(context, RecordingObserver.Calls[3].Item2);
		}
	}
}
