using System;
using TrackIt.Core.BOM.SystemLog;
using TrackIt.Core.Credential;
using TrackIt.Core.DataAccess;
using TrackIt.Framework.Component;

namespace TrackIt.Core.SystemLog
{
	/// <summary>
	/// <para>Provides the SystemLog component-specific method dispatching.</para>
	/// <para>This file was generated automatically by tools from RAMP metadata and development annotations.</para>
	/// <para>Do not modify this file, since all your changes will be lost when the file is regenerated.</para>
	/// </summary>
	public interface ISystemLogSecureDelegator : IDisposable
    {
		#region Framework API
		InstanceInformation GetInstanceInformation();
		#endregion
		/// <summary>
		/// Every service call carries the caller's credentials explicitly, because the delegator
		/// itself keeps none.
		/// </summary>
		void Create(SecurityCredentials credentials, SystemLogMessage message);

		int Purge(SecurityCredentials credentials, Context context);
		
		SystemLogMessage GetMessage(SecurityCredentials credentials, DBSession session, System.Object id);
		
		SystemLogMessageCollection FindMessages(SecurityCredentials credentials, DBSession session, Context context);
		
		SystemLogMessageCollection FindMessages(SecurityCredentials credentials, DBSession session, Context context, EventType eventType);

        #region Framework API

        /// <summary>
        /// The interceptor never forwards OnInit to the delegator. It keeps the credentials itself.
        /// </summary>
        void OnInit(Object initData);

        void OnReinit(Object initData);

        void OnRegister();
        
        void OnDispose();

        void OnRelease();
        #endregion
    }
}
