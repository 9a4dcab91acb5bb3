namespace TrackIt.Core.BOM.SystemLog
{
	/// <summary>
	/// The kind of event a system log message records.
	/// </summary>
	public enum EventType
	{
		Information,
		Warning,
		Error
	}
}
