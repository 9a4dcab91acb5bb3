/*
 * Each call saves a section with a bad ImplementationClass, or none, and expects the factory to
 * fail. The test covers a missing class, a class that is not found, and a name with no assembly
 * part.
 */
using System;
using TrackIt.Core.Configuration;
using Xunit;

namespace TrackIt.Core.SystemLog.Tests
{
	/// <summary>
	/// Runs before any instance is made, since the factory keeps the types it resolved once it succeeds.
	/// </summary>
	public class FactoryBootstrapTests
	{
		[Fact]
		public void GetInstanceFailsOnABadImplementationClass()
		{
			ConfigurationException missing = Assert.Throws<ConfigurationException>(() => GetInstanceWith(null));
			Assert.Contains("Implementation class not specified", missing.Message);
			Assert.Throws<ConfigurationException>(() => GetInstanceWith("Elsewhere.SecureSystemLog, TrackIt.Core.SystemLog"));
			SystemLogException noAssembly = Assert.Throws<SystemLogException>(() => GetInstanceWith("TrackIt.Core.SystemLog.SecureSystemLog"));
			// With no ", Assembly" part, the expected failure is an IndexOutOfRangeException
			// wrapped in SystemLogException.
			Assert.IsType<IndexOutOfRangeException>(noAssembly.InnerException);
		}

		private static void GetInstanceWith(String implementationClass)
		{
			ConfigurationSection section = new ConfigurationSection();
			if (implementationClass != null)
			{
				section["ImplementationClass"] = implementationClass;
			}
			// This replaces the saved configuration, so other tests restore theirs with
			// TestConfiguration.Save first.
			SystemLog.SaveConfiguration(section);
			SystemLogFactory.GetInstance(null);
		}
	}
}
