using System.Collections.Generic;

namespace TrackIt.Core.BOM.SystemLog
{
	/// <summary>
	/// System log messages, in the order they were stored.
	/// </summary>
	public class SystemLogMessageCollection : List<SystemLogMessage>
	{
	}
}
