using System;

namespace TrackIt.Core.Configuration
{
	/// <summary>
	/// A component's other parameters by name, read from its configuration section each time they are asked.
	/// </summary>
	public class OtherComponentConfiguration
	{
		private readonly String _componentKey;

		protected OtherComponentConfiguration(String componentKey)
		{
			_componentKey = componentKey;
		}

		public String this[String name]
		{
			get { return RampComponentConfiguration.GetComponentConfiguration(_componentKey)[name]; }
		}
	}
}
