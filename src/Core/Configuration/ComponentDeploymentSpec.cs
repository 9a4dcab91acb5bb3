using System;

namespace TrackIt.Core.Configuration
{
	/// <summary>
	/// How a component is deployed, read from its configuration section each time it is asked.
	/// </summary>
	public class ComponentDeploymentSpec
	{
		private readonly String _componentKey;

		public ComponentDeploymentSpec(String componentKey)
		{
			_componentKey = componentKey;
		}

		/// <summary>
		/// "Namespace.Class, Assembly" of the component's implementation.
		/// </summary>
		public String ImplementationClass
		{
			get { return RampComponentConfiguration.GetComponentConfiguration(_componentKey)["ImplementationClass"]; }
		}

		/// <summary>
		/// Assembly-qualified name of the component's observer, if any.
		/// </summary>
		public String ObserverClass
		{
			get { return RampComponentConfiguration.GetComponentConfiguration(_componentKey)["ObserverClass"]; }
		}
	}
}
