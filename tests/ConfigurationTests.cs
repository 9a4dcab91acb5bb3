/*
 * Checks that saved and remote sections are read back, and that the configuration falls back to
 * the shipped default file. The tests write the shared config files in the base directory.
 */
using System;
using System.IO;
using TrackIt.Core.Configuration;
using Xunit;

namespace TrackIt.Core.SystemLog.Tests
{
	public class ConfigurationTests
	{
		[Fact]
		public void SavedConfigurationsAreReadBack()
		{
			ConfigurationSection section = new ConfigurationSection();
			section["ConnectionString"] = "Data Source=saved.db";
			SystemLog.SaveConfiguration(section);
			Assert.Equal("Data Source=saved.db", SystemLog.Configuration["ConnectionString"]);
			Assert.Equal("Data Source=saved.db", SystemLog.ConfigurationManager.OtherConfiguration["ConnectionString"]);
			// GetComponentConfiguration reads the saved file instead of the default, without
			// merging them, so a key the saved section lacks reads null.
			Assert.Null(SystemLog.ConfigurationManager.DeploymentSpec.ImplementationClass);

			section["Host"] = "remote";
			SystemLog.SaveRemoteConfiguration(section);
			Assert.Equal("remote", SystemLog.RemoteConfiguration["Host"]);
		}

		[Fact]
		public void ConfigurationFallsBackToTheShippedDefault()
		{
			// File.Delete does not throw on a missing file. Deleting the saved file brings back
			// the fallback to the default file.
			File.Delete(Path.Combine(AppContext.BaseDirectory, "TrackIt.Core.SystemLog.config"));
			File.Delete(Path.Combine(AppContext.BaseDirectory, "TrackIt.Core.SystemLog.remote.config"));
			Assert.Equal("TrackIt.Core.SystemLog.SecureSystemLog, TrackIt.Core.SystemLog", SystemLog.ConfigurationDefault["ImplementationClass"]);
			Assert.Equal("Data Source=SystemLog.db", SystemLog.ConfigurationDefault["ConnectionString"]);
			Assert.Equal("Data Source=SystemLog.db", SystemLog.Configuration["ConnectionString"]);
			// A missing remote file is read as an empty section.
			Assert.Empty(SystemLog.RemoteConfiguration.Names);
		}
	}
}
