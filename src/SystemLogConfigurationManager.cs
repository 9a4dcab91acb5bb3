using System.Diagnostics;
using TrackIt.Core.Configuration;

namespace TrackIt.Core.SystemLog
{
	/// <summary>
	/// <para>Provides non-intrusive component-specific configuration management services.</para>

	/// <para>This file was generated automatically by tools from RAMP metadata and development annotations.</para>
	/// <para>Do not modify this file, since all your changes will be lost when the file is regenerated.</para>
	/// </summary>	
	[DebuggerNonUserCode]
	public class SystemLogConfigurationManager
	{
		#region Constructors
		/// <summary>
		/// Internal, so only the static SystemLog.ConfigurationManager can create the shared
		/// instance.
		/// </summary>
		internal SystemLogConfigurationManager()
		{
		}
		#endregion

		#region Deployment Specifications
		/// <summary>
		/// Lazily built from the component key. Not synchronized, but any duplicate instance reads
		/// the same key.
		/// </summary>
		private ComponentDeploymentSpec _componentDeploymentSpec;
		public virtual ComponentDeploymentSpec DeploymentSpec
		{
			get
			{
				if (_componentDeploymentSpec == null)
				{
					_componentDeploymentSpec = new ComponentDeploymentSpec("TrackIt.Core.SystemLog");
				}

				return _componentDeploymentSpec;
			}
		}
		#endregion

		#region Other Configuration
		private OtherSystemLogConfiguration _otherSystemLogConfiguration;
		public virtual OtherSystemLogConfiguration OtherConfiguration
		{
			get
			{
				if(_otherSystemLogConfiguration == null)
				{
					_otherSystemLogConfiguration = new OtherSystemLogConfiguration();
				}
				return _otherSystemLogConfiguration;
			}
		}
		#endregion

		#region Configuration Saving
		/// <summary>
		/// Same key and call as SystemLog.SaveConfiguration, so the two are interchangeable.
		/// </summary>
		public void SaveConfiguration(ConfigurationSection componentRootSection)
		{
			RampComponentConfiguration.SaveComponentConfiguration("TrackIt.Core.SystemLog", componentRootSection);
		}
		#endregion
	}
}
