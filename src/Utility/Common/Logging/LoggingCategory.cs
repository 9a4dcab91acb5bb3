using System;

namespace TrackIt.Utility.Common.Logging
{
	/// <summary>
	/// The name under which a component's log entries are written.
	/// </summary>
	public class LoggingCategory
	{
		public LoggingCategory(String name)
		{
			Name = name;
		}

		public String Name { get; }
	}
}
