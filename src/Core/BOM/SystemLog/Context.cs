using System;

namespace TrackIt.Core.BOM.SystemLog
{
	/// <summary>
	/// Where system log messages come from, and how many days its messages are kept.
	/// </summary>
	public class Context
	{
		public String Name { get; set; }

		public int PurgeDays { get; set; }
	}
}
