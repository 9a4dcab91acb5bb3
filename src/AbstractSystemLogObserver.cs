using System;
using System.Diagnostics;
using TrackIt.Core.BOM.SystemLog;
using TrackIt.Core.DataAccess;

namespace TrackIt.Core.SystemLog
{
    /// <summary>
    /// <para>Template for internal services abstract observers.</para>
    /// <para>This file was generated automatically by tools from RAMP metadata and development annotations.</para>
    /// <para>Do not modify this file, since all your changes will be lost when the file is regenerated.</para>
    /// </summary>
    [DebuggerNonUserCodeAttribute()]
    public abstract class AbstractSystemLogObserver
	{
		#region Component service deployment methods observers
		/// <summary>
		/// Each service method has a Pre and Post pair, which the interceptor calls before and
		/// after it hands the call on.
		/// </summary>
		public abstract void PreGetMessage(DBSession session, Object id);
		public abstract void PostGetMessage(DBSession session, Object id);
		public abstract void PreCreate(SystemLogMessage message);
		public abstract void PostCreate(SystemLogMessage message);
		/// <summary>
		/// Overloaded with the eventType variant below, mirroring the two FindMessages overloads.
		/// </summary>
		public abstract void PreFindMessages(DBSession session, Context context);
		public abstract void PostFindMessages(DBSession session, Context context);
		public abstract void PreFindMessages(DBSession session, Context context, EventType eventType);
		public abstract void PostFindMessages(DBSession session, Context context, EventType eventType);
		public abstract void PrePurge(Context context);
		public abstract void PostPurge(Context context);
		#endregion        
	}
}
