/*
 * Holds the configuration services' error codes. BaseException fills the code's {0} place with
 * String.Format when a ConfigurationException is built from it.
 */
using System;
using TrackIt.Framework.ErrorHandling;

namespace TrackIt.Core.Configuration
{
	/// <summary>
	/// Error codes of the configuration services.
	/// </summary>
	[Serializable]
	public class ConfigurationErrorCode : ErrorCode
	{
		public static readonly ConfigurationErrorCode ConfigurationBoostrapError = new ConfigurationErrorCode("Configuration bootstrap error: {0}");

		public ConfigurationErrorCode(String text)
			: base(text)
		{
		}
	}
}
