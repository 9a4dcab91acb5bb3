/*
 * Writes entry, exit, error and warning lines to System.Diagnostics.Trace under the category's
 * name. TraceIn starts a stopwatch and returns it, and the caller hands it to TraceOut, which logs
 * the elapsed time but does not stop the watch.
 */
using System;
using System.Diagnostics;

namespace TrackIt.Utility.Common.Logging
{
	/// <summary>
	/// Writes log entries through System.Diagnostics.Trace under the category's name.
	/// </summary>
	public static class Log
	{
		public static Stopwatch TraceIn(LoggingCategory category)
		{
			Trace.WriteLine("In", category.Name);
			Stopwatch watch = new Stopwatch();
			watch.Start();
			return watch;
		}

		public static void TraceOut(LoggingCategory category, Stopwatch watch)
		{
			Trace.WriteLine("Out after " + watch.Elapsed, category.Name);
		}

		public static void Error(LoggingCategory category, Exception exception)
		{
			Trace.TraceError("{0}: {1}", category.Name, exception);
		}

		public static void Warn(LoggingCategory category, String message)
		{
			Trace.TraceWarning("{0}: {1}", category.Name, message);
		}
	}
}
