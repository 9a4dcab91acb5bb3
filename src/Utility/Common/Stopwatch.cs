namespace TrackIt.Utility.Common
{
	/// <summary>
	/// Measures the time between Log.TraceIn and Log.TraceOut.
	/// </summary>
	public class Stopwatch : System.Diagnostics.Stopwatch
	{
	}
}
