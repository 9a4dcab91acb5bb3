/*
 * Builds ready-to-use SystemLog instances by reflection from deployment configuration. The first
 * call takes a lock, checks a second time, then reads the implementation class name and the
 * optional observer class name, derives the concrete type and loads both types into static fields.
 * The initialized flag is set only after all of this succeeds, so a failed first call is retried
 * on the next one. Every call then creates a new instance, applies host and port, runs OnInit with
 * the credentials and attaches one observer object shared by all instances.
 */
using System;
using System.Diagnostics;
using TrackIt.Core.Configuration;
using TrackIt.Core.Credential;
using TrackIt.Framework.Component;
using TrackIt.Framework.ErrorHandling;
using TrackIt.Utility.Common;
using TrackIt.Utility.Common.Logging;

namespace TrackIt.Core.SystemLog
{
	/// <summary>
	/// <para>Provides proper instances of <see cref="SystemLog"/> to <see cref="DataSource">
	/// DataSources</see>.</para>
	/// <para>This file was generated automatically by tools from RAMP metadata and development annotations.</para>
	/// <para>Do not modify this file, since all your changes will be lost when the file is regenerated.</para>
	/// </summary>
	[DebuggerNonUserCodeAttribute()]
	public static class SystemLogFactory
	{
		/// <summary>
		/// Set last inside the locked block; once it is true the outer check skips the lock
		/// entirely.
		/// </summary>
		private static bool _isInitialized = false;
		private static String _wrapperImplementationClass;
		private static Type _wrapperImplementationClassType;

		/// <summary>
		/// Created on the first instance that needs it, then handed to every later instance.
		/// </summary>
		private static AbstractSystemLogObserver _observer = null;
		private static AbstractSystemLogObserver Observer
		{
			get { return _observer; }
			set { _observer = value; }
		}

		private static String _observerClass = null;
		private static Type _observerClassType = null;


		private static void InitializeDeploymentInformation()
		{
			_wrapperImplementationClass = SystemLog.ConfigurationManager.DeploymentSpec.ImplementationClass;
			_observerClass = SystemLog.ConfigurationManager.DeploymentSpec.ObserverClass;
		}

		public static InstanceInformation GetInstanceInformation()
		{
			// Builds a fresh instance with null credentials just to ask it for its information.
			return GetInstance(null).GetInstanceInformation();
		}

		public static SystemLog GetInstance(SecurityCredentials credentials)
		{
			return GetInstance(
				ComponentInstanceType.RAMP_COMPONENT_CFG_VALUE_INSTANCE_TYPE_OPERATIONS,
				credentials,
				null,
				0
				);
		}

		public static SystemLog GetInstance(SecurityCredentials credentials, String host, int port)
		{
			return GetInstance(
				ComponentInstanceType.RAMP_COMPONENT_CFG_VALUE_INSTANCE_TYPE_OPERATIONS,
				credentials,
				host,
				port
				);
		}

		private static SystemLog GetInstance(ComponentInstanceType requestedInstanceType, SecurityCredentials credentials,
			String host,
			int port
			)
		{
			try
			{
				if (!_isInitialized)
				{
					//Initialize the singleton class attributes from deployment information
					//once, when trying to instantiate for the first time
					lock (FactoryInitializationLock)
					{
						if (!_isInitialized)
						{
							TrackIt.Utility.Common.Stopwatch watch;
							InitializeDeploymentInformation();

							if (ValueUtility.IsEmptyOrNullString(_wrapperImplementationClass))
							{
								throw new ConfigurationException(ConfigurationErrorCode.ConfigurationBoostrapError,
									"Implementation class not specified in configuration.");
							}
						
							string instanceTypeInInterface  = ComponentInstanceType.Interceptor.ToString();
							
							watch = Log.TraceIn(SystemLog.ServiceLoggingCategory);

							// The configured value is read as a type name, a comma, then an
							// assembly. For example "A.B.Impl, Asm" splits into "A.B.Impl" and "
							// Asm"; the text up to the last dot, "A.B", gets ".SystemLog" plus the
							// Interceptor name appended, and the assembly part is added back after
							// a comma. Only the first two comma parts are used, and a value with
							// no comma or no dot throws, which the generic catch below wraps.
							string[] splitWrapperImplClass = _wrapperImplementationClass.Split(',');
							string implTypeClassName = splitWrapperImplClass[0].Substring(0, 
								splitWrapperImplClass[0].LastIndexOf(".")) + ".SystemLog" + instanceTypeInInterface;

							string implTypeClassFullQualifiedName = implTypeClassName + "," + splitWrapperImplClass[1];
							
							_wrapperImplementationClassType = Type.GetType(implTypeClassFullQualifiedName);
							if (_wrapperImplementationClassType == null)
							{
								throw new ConfigurationException(ConfigurationErrorCode.ConfigurationBoostrapError,
									"Cannot load type: " + implTypeClassFullQualifiedName);
							}
							// The observer class is optional; an empty value leaves the observer
							// type null, and then no observer is attached.
							if (ValueUtility.IsNotEmptyOrNullString(_observerClass))
							{
								_observerClassType = Type.GetType(_observerClass);
								if (_observerClassType == null)
								{
									throw new ConfigurationException(ConfigurationErrorCode.ConfigurationBoostrapError,
										"Cannot load type: " + _observerClass);
								}
							}
							Log.TraceOut(SystemLog.ServiceLoggingCategory,watch);
							_isInitialized = true;
						}
					}
				}

				//All the instantiation should be done with lower restrictions (no need to
				//obtain the lock), since the information is already obtained.
				SystemLog instance = null;
				if (_wrapperImplementationClassType != null)
				{
					instance = (SystemLog)Activator.CreateInstance(_wrapperImplementationClassType);
					if (ValueUtility.IsNotEmptyOrNullString(host))
					{
						instance.Host = host;
					}
					// Zero or negative ports, such as the zero passed by the credentials-only
					// overload, leave Port untouched.
					if (port > 0)
					{
						instance.Port = port;
					}
					instance.OnInit(credentials);
					if (_observerClassType != null)
					{
						if (Observer == null)
						{
							Observer = (AbstractSystemLogObserver)Activator.CreateInstance(_observerClassType);
						}
						instance.Observer = Observer;
					}
				}
				return instance;
			}
			catch (BaseException)
			{
				// Exceptions of type BaseException pass through unchanged; anything else is logged
				// and wrapped as a ComponentInitializationError.
				throw;
			}
			catch (Exception ex)
			{
				Log.Error(SystemLog.ServiceLoggingCategory, ex);
				throw new SystemLogException(ex,ErrorCode.ComponentInitializationError);
			}
		}
		#region Private Members
		private static object FactoryInitializationLock = new object();
		#endregion

	}
}
