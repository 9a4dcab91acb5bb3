using System.Diagnostics;
using TrackIt.Core.Configuration;

namespace TrackIt.Core.SystemLog
{
	/// <summary>
	/// <para>Accessor for Other configuration parameters for this component.</para>

	/// <para>This file was generated automatically by tools from RAMP metadata and development annotations.</para>
	/// <para>Do not modify this file, since all your changes will be lost when the file is regenerated.</para>
	/// </summary>	
	[DebuggerNonUserCode]
	public class OtherSystemLogConfiguration : OtherComponentConfiguration
	{
		/// <summary>
		/// Internal, so only the configuration manager creates it, under the component's
		/// configuration key.
		/// </summary>
		internal OtherSystemLogConfiguration()
			: base("TrackIt.Core.SystemLog")
		{
		}
	}
}
