using System;
using TrackIt.Framework.ErrorHandling;

namespace TrackIt.Core.Configuration
{
	/// <summary>
	/// Raised when a component's configuration is missing or wrong.
	/// </summary>
	[Serializable]
	public class ConfigurationException : BaseException
	{
		public ConfigurationException(ConfigurationErrorCode code, params Object[] parameters)
			: base(code, parameters)
		{
		}
	}
}
