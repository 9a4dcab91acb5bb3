/*
 * Serves the SystemLog calls by handing each one to SystemLogMessageDAO. Create and Purge open
 * their own DBSession on the configured connection string and dispose it when the call ends. The
 * read methods run on the session the caller passes. The credentials are accepted but not read,
 * and the framework hooks do nothing.
 */
using System;
using TrackIt.Core.BOM.SystemLog;
using TrackIt.Core.Credential;
using TrackIt.Core.DataAccess;
using TrackIt.Framework.Component;

namespace TrackIt.Core.SystemLog
{
	/// <summary>
	/// The secure implementation of the SystemLog services, on the database of the component's ConnectionString.
	/// It keeps no state; credentials are passed by.
	/// </summary>
	public class SecureSystemLog : ISystemLogSecureDelegator
	{
		public InstanceInformation GetInstanceInformation()
		{
			// The storage tests expect exactly this component name and the current machine name.
			return new InstanceInformation("SystemLog", Environment.MachineName);
		}

		public void Create(SecurityCredentials credentials, SystemLogMessage message)
		{
			// The connection is closed when the using block ends, which is after the insert has
			// set message.Id.
			using (DBSession session = OpenSession())
			{
				SystemLogMessageDAO.Create(session, message);
			}
		}

		public int Purge(SecurityCredentials credentials, Context context)
		{
			using (DBSession session = OpenSession())
			{
				return SystemLogMessageDAO.Purge(session, context);
			}
		}

		/// <summary>
		/// A missing Id gives null from the DAO rather than an exception.
		/// </summary>
		public SystemLogMessage GetMessage(SecurityCredentials credentials, DBSession session, Object id)
		{
			return SystemLogMessageDAO.Retrieve(session, id);
		}

		public SystemLogMessageCollection FindMessages(SecurityCredentials credentials, DBSession session, Context context)
		{
			return SystemLogMessageDAO.FindMessagesByContext(session, context);
		}

		public SystemLogMessageCollection FindMessages(SecurityCredentials credentials, DBSession session, Context context, EventType eventType)
		{
			return SystemLogMessageDAO.FindMessagesByContextAndEventType(session, context, eventType);
		}

		#region Framework API
		/// <summary>
		/// The framework hooks have nothing to hold or release.
		/// </summary>
		public void OnInit(Object initData)
		{
		}

		public void OnReinit(Object initData)
		{
		}

		public void OnRegister()
		{
		}

		public void OnDispose()
		{
		}

		public void OnRelease()
		{
		}

		public void Dispose()
		{
		}
		#endregion

		private static DBSession OpenSession()
		{
			// This is the same lookup the example uses to open its own session, so both reach one
			// database.
			return new DBSession(SystemLog.ConfigurationManager.OtherConfiguration["ConnectionString"]);
		}
	}
}
