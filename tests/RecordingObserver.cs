/*
 * Records each hook it is told of in the static Calls list, with the argument that follows the
 * session. Both FindMessages overloads record under one name and drop the event type.
 */
using System;
using System.Collections.Generic;
using TrackIt.Core.BOM.SystemLog;
using TrackIt.Core.DataAccess;

namespace TrackIt.Core.SystemLog.Tests
{
	/// <summary>
	/// The observer the tests' configuration names: it records each hook it is told of, with its first argument.
	/// </summary>
	public class RecordingObserver : AbstractSystemLogObserver
	{
		/// <summary>
		/// This list is shared by every instance and is never cleared here, so each test clears it
		/// before it acts.
		/// </summary>
		public static readonly List<Tuple<String, Object>> Calls = new List<Tuple<String, Object>>();

		private static void Record(String hook, Object argument)
		{
			Calls.Add(Tuple.Create(hook, argument));
		}

		public override void PreGetMessage(DBSession session, Object id)
		{
			Record("PreGetMessage", id);
		}

		public override void PostGetMessage(DBSession session, Object id)
		{
			Record("PostGetMessage", id);
		}

		public override void PreCreate(SystemLogMessage message)
		{
			Record("PreCreate", message);
		}

		public override void PostCreate(SystemLogMessage message)
		{
			Record("PostCreate", message);
		}

		public override void PreFindMessages(DBSession session, Context context)
		{
			Record("PreFindMessages", context);
		}

		public override void PostFindMessages(DBSession session, Context context)
		{
			Record("PostFindMessages", context);
		}

		public override void PreFindMessages(DBSession session, Context context, EventType eventType)
		{
			Record("PreFindMessages", context);
		}

		public override void PostFindMessages(DBSession session, Context context, EventType eventType)
		{
			Record("PostFindMessages", context);
		}

		public override void PrePurge(Context context)
		{
			Record("PrePurge", context);
		}

		public override void PostPurge(Context context)
		{
			Record("PostPurge", context);
		}
	}
}
