using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("TrackIt.Core.SystemLog.Tests.TestClassOrderer", "TrackIt.Core.SystemLog.Tests")]

namespace TrackIt.Core.SystemLog.Tests
{
	/// <summary>
	/// Runs the test classes one at a time, in name order: they share the configuration file, and
	/// FactoryBootstrapTests needs a factory that has made no instance yet.
	/// </summary>
	public class TestClassOrderer : ITestCollectionOrderer
	{
		public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
		{
			return testCollections.OrderBy(collection => collection.DisplayName, StringComparer.Ordinal);
		}
	}
}
