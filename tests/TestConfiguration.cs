/*
 * Writes the system log's test configuration and supplies per-test helpers: a uniquely named
 * context, and a database session on the configured connection string.
 */
using System;
using System.IO;
using TrackIt.Core.BOM.SystemLog;
using TrackIt.Core.Configuration;
using TrackIt.Core.DataAccess;

namespace TrackIt.Core.SystemLog.Tests
{
	/// <summary>
	/// Points the component at the tests' own database, and gives each test contexts of its own.
	/// </summary>
	public static class TestConfiguration
	{
		public static void Save()
		{
			ConfigurationSection section = new ConfigurationSection();
			section["ImplementationClass"] = SystemLog.ConfigurationDefault["ImplementationClass"];
			section["ObserverClass"] = typeof(RecordingObserver).AssemblyQualifiedName;
			// Anchored to AppContext.BaseDirectory, so the database path does not depend on the
			// working directory.
			section["ConnectionString"] = "Data Source=" + Path.Combine(AppContext.BaseDirectory, "tests.db");
			SystemLog.SaveConfiguration(section);
		}

		public static Context NewContext(int purgeDays)
		{
			// A new GUID as the name keeps each test's context apart from the others'.
			return new Context { Name = Guid.NewGuid().ToString(), PurgeDays = purgeDays };
		}

		public static DBSession OpenSession()
		{
			return new DBSession(SystemLog.ConfigurationManager.OtherConfiguration["ConnectionString"]);
		}
	}
}
