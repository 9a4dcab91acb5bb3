using System;

namespace TrackIt.Core.BOM.SystemLog
{
	/// <summary>
	/// A LocalizedString that also carries a system log message's free-text details.
	/// </summary>
	public class SystemLogLocalizedString : LocalizedString
	{
		public String DetailsText { get; set; }
	}
}
