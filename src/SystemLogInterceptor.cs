/*
 * Sits in front of a secure delegator and wraps each service call with the observer's Pre and Post
 * hooks. The credentials stored by OnInit are added to every forwarded call, so callers never pass
 * them themselves. Lifecycle calls are forwarded as well. Release and dispose failures are logged
 * as warnings instead of being thrown, and Dispose always drops the delegator, credentials and
 * observer.
 */
using System;
using System.Diagnostics;
using TrackIt.Core.BOM.SystemLog;
using TrackIt.Core.Credential;
using TrackIt.Core.DataAccess;
using TrackIt.Framework.Component;
using TrackIt.Utility.Common.Logging;

namespace TrackIt.Core.SystemLog
{
	/// <summary>
	/// <para>Points to the proper instance of the <see cref="SystemLog"/> to be used by the application.
	/// Acts like a client of the <see cref="SecureSystemLog"/> services, encapsulating cross-cutting
	/// services needed for the component actual provision, so that clients remain decoupled.</para>
	/// <para>This file was generated automatically by tools from RAMP metadata and development annotations.</para>
	/// <para>Do not modify this file, since all your changes will be lost when the file is regenerated.</para>
	/// </summary>

	[DebuggerNonUserCodeAttribute()]
	public class SystemLogInterceptor : SystemLog
	{
		private SecurityCredentials _credentials;
        private ISystemLogSecureDelegator _secureDelegator;
		public ISystemLogSecureDelegator SecureDelegator
		{
			get { return _secureDelegator; }
			set { _secureDelegator = value; }
		}

		private AbstractSystemLogObserver _observer;

		/// <summary>
		/// Hands every call to a new SecureSystemLog.
		/// </summary>
		public SystemLogInterceptor()
		{
			// Each interceptor gets its own delegator, created here and released in Dispose.
			SecureDelegator = new SecureSystemLog();
		}

		#region Component service deployment methods
		/// <summary>
		/// Host and Port are fixed here: the getters return constant values and the setters discard
		/// whatever they are given.
		/// </summary>
		public override string Host
		{
			get
			{
				return "N/A";
			}
			set
			{}
		}
		public override int Port
		{
			get
			{
				return -1;
			}
			set
			{}
		}
		public override void Create(SystemLogMessage message)
		{
			if (Observer != null)
			{
				Observer.PreCreate(message);
			}
			// If the delegator throws, the exception propagates and the Post hook is not called;
			// the same holds for every service method below.
			SecureDelegator.Create(_credentials, message);
			if (Observer != null)
			{
				Observer.PostCreate(message);
			}
		}
		public override int Purge(Context context)
		{
			if (Observer != null)
			{
				Observer.PrePurge(context);
			}
			int returnValue = SecureDelegator.Purge(_credentials, context);
			if (Observer != null)
			{
				Observer.PostPurge(context);
			}
			return returnValue;
		}
		public override SystemLogMessage GetMessage(DBSession session, object id)
		{
			if (Observer != null)
			{
				Observer.PreGetMessage(session, id);
			}
			SystemLogMessage returnValue = SecureDelegator.GetMessage(_credentials, session, id);
			if (Observer != null)
			{
				Observer.PostGetMessage(session, id);
			}
			return returnValue;
		}
		public override SystemLogMessageCollection FindMessages(DBSession session, Context context)
		{
			if (Observer != null)
			{
				Observer.PreFindMessages(session, context);
			}
			SystemLogMessageCollection returnValue = SecureDelegator.FindMessages(_credentials, session, context);
			if (Observer != null)
			{
				Observer.PostFindMessages(session, context);
			}
			return returnValue;
		}
		public override SystemLogMessageCollection FindMessages(DBSession session, Context context, EventType eventType)
		{
			if (Observer != null)
			{
				Observer.PreFindMessages(session, context, eventType);
			}
			SystemLogMessageCollection returnValue = SecureDelegator.FindMessages(_credentials, session, context, eventType);
			if (Observer != null)
			{
				Observer.PostFindMessages(session, context, eventType);
			}
			return returnValue;
		}
		#endregion
		#region Component service framework methods
		/// <summary>
		/// These flags are static, so all interceptors share them. After one failure is logged,
		/// later failures stay silent until a release or dispose succeeds and resets the flag.
		/// </summary>
		private static bool _logOnReleaseError = true;
		private static bool _logOnDisposeError = true;

		public override void OnInit(Object initData)
		{
			// The factory passes credentials here; null is stored as null, and any other type
			// throws on the cast.
			_credentials = (SecurityCredentials)initData;
		}

		public override void OnReinit(Object initData)
		{
			if (SecureDelegator != null)
			{
				SecureDelegator.OnReinit(initData);
			}
		}
		
		public override void OnDispose()
		{
			Dispose();
		}

		public override void OnRegister()
		{
			if (SecureDelegator != null)
			{
				SecureDelegator.OnRegister();
			}
		}
		public override void OnRelease()
		{
			try
			{
				SecureDelegator.OnRelease();
				_logOnReleaseError = true;
			}
			catch (Exception ex)
			{
				if (_logOnReleaseError)
				{
					Log.Warn(ServiceLoggingCategory,"Problems releasing Secure Delegator. Details: " + ex.Message);
					_logOnReleaseError = false;
				}
			}
		}
		public override void Dispose()
		{
			try
			{
				if (SecureDelegator != null)
				{
					SecureDelegator.OnDispose();
					// When the delegator is missing, this counts as neither success nor failure,
					// so the flag keeps its value.
					_logOnDisposeError = true;
			}

			}
			catch (Exception ex)
			{
				if (_logOnDisposeError)
				{
					Log.Warn(ServiceLoggingCategory,"Problems disposing Secure Delegator. Details: " + ex.Message);
					_logOnDisposeError = false;
				}
			}
			finally
			{
				// Runs even when OnDispose throws, so the instance always ends with no delegator,
				// credentials or observer.
				SecureDelegator = null;
				_credentials = null;
				_observer = null;
			}
		}
		public override InstanceInformation GetInstanceInformation()
		{
			// Forwards with no null check, so it needs the delegator that Dispose clears.
			return SecureDelegator.GetInstanceInformation();
		}
		#endregion
		#region Observer related methods
		public override AbstractSystemLogObserver Observer
		{
			get
			{
				return _observer;
			}
			set
			{
				_observer = value;
			}
		}
		#endregion
        }
}
