/*
 * Defines the abstract contract for every SystemLog implementation: an observer slot, host and
 * port, the message services (get, create, find, purge) and the lifecycle hooks. The factory
 * builds an implementation by reflection and callers use it only through this type. A static part
 * serves the component's logging category and configuration, all keyed by the same fixed component
 * name. The logging category, configuration manager and default section are created on first read
 * and then reused, while the current and remote sections are fetched again on each read.
 */
using System;
using System.Diagnostics;
using TrackIt.Core.BOM.SystemLog;
using TrackIt.Core.Configuration;
using TrackIt.Framework.Component;
using TrackIt.Utility.CodeGeneration;
using TrackIt.Utility.Common.Logging;

namespace TrackIt.Core.SystemLog
{
	/// <summary>
	/// <para>Defines the API of the object responsible for configuration management for the SystemLog component.</para>
	/// <para>This file was generated automatically by tools from RAMP metadata and development annotations.</para>
	/// <para>Do not modify this file, since all your changes will be lost when the file is regenerated.</para>
	/// </summary>
	[ComponentName("SystemLog")]
	[ComponentType("Component")]
	[DAOMethod("SystemLog", "SystemLogMessageDAO.Retrieve(DBSession,Object)", "GetMessage")]
	[DAOMethod("SystemLog", "SystemLogMessageDAO.FindMessagesByContext", "FindMessages")]
	[DAOMethod("SystemLog", "SystemLogMessageDAO.FindMessagesByContextAndEventType", "FindMessages")]
	public abstract class SystemLog : IComponent
	{
		/// <summary>
		/// The factory sets this after OnInit, and only when an observer class is configured,
		/// giving every instance the same observer object.
		/// </summary>
		public abstract AbstractSystemLogObserver Observer { get; set; }

		/// <summary>
		/// The factory assigns Host only for a non-empty string and Port only for a value above
		/// zero, so a call without them leaves the implementation's own values.
		/// </summary>
		public abstract System.String Host { get; set; }
		public abstract System.Int32 Port { get; set; }

		#region Component Services
		public abstract SystemLogMessage GetMessage(TrackIt.Core.DataAccess.DBSession session, System.Object id);

		[ComponentMethodType("visible")]
		public abstract void Create(SystemLogMessage message);

		public abstract SystemLogMessageCollection FindMessages(TrackIt.Core.DataAccess.DBSession session, Context context);

		public abstract SystemLogMessageCollection FindMessages(TrackIt.Core.DataAccess.DBSession session, Context context, EventType eventType);

		[ComponentMethodType("visible")]
		public abstract Int32 Purge(Context context);

		#region Framework Services
		public abstract void OnDispose();

		/// <summary>
		/// The factory passes the caller's SecurityCredentials as initData, and that value may be
		/// null.
		/// </summary>
		public abstract void OnInit(System.Object initData);

		public abstract void OnReinit(System.Object initData);

		public abstract void OnRegister();

		public abstract void OnRelease();
		
		public abstract InstanceInformation GetInstanceInformation();

		public abstract void Dispose();
		#endregion
		#endregion
		#region Component Configuration Management
		private static LoggingCategory _serviceLoggingCategory;

		public static LoggingCategory ServiceLoggingCategory
		{
			[DebuggerNonUserCode]
			get
			{
				// Built on first read and held in a static field, so every later caller gets the
				// same category object.
				if (_serviceLoggingCategory == null)
				{
					_serviceLoggingCategory = new LoggingCategory("SystemLog");
				}

				return _serviceLoggingCategory;
			}
		}
		
		private static SystemLogConfigurationManager _configurationManager;

		public static SystemLogConfigurationManager ConfigurationManager
		{
			[DebuggerNonUserCode]
			get
			{
				if (_configurationManager == null)
				{
					_configurationManager = new SystemLogConfigurationManager();
				}

				return _configurationManager;
			}

		}

		public static ConfigurationSection Configuration
		{
			[DebuggerNonUserCode]
			get
			{
				// Not cached: each read asks the configuration store again, unlike
				// ConfigurationDefault below.
				return RampComponentConfiguration.GetComponentConfiguration("TrackIt.Core.SystemLog");
			}
		}

		public static ConfigurationSection RemoteConfiguration
		{
			[DebuggerNonUserCode]
			get
			{
				return RampComponentConfiguration.GetComponentRemoteConfiguration("TrackIt.Core.SystemLog");
			}
		}

		private static ConfigurationSection _componentConfigurationDefault;
		public static ConfigurationSection ConfigurationDefault
		{
			[DebuggerNonUserCode]
			get
			{
				if (_componentConfigurationDefault == null)
				{
					_componentConfigurationDefault = RampComponentConfiguration.GetComponentConfigurationDefault("TrackIt.Core.SystemLog");
				}

				return _componentConfigurationDefault;
			}
		}

		public static void SaveConfiguration(ConfigurationSection componentConfiguration)
		{
			RampComponentConfiguration.SaveComponentConfiguration("TrackIt.Core.SystemLog", componentConfiguration);
		}

		public static void SaveRemoteConfiguration(ConfigurationSection componentConfiguration)
		{
			RampComponentConfiguration.SaveComponentRemoteConfiguration("TrackIt.Core.SystemLog", componentConfiguration);
		}
		#endregion
	}
}
