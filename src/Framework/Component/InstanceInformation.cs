using System;

namespace TrackIt.Framework.Component
{
	/// <summary>
	/// Which component an instance is, and the machine it runs on.
	/// </summary>
	public class InstanceInformation
	{
		public InstanceInformation(String componentName, String machineName)
		{
			ComponentName = componentName;
			MachineName = machineName;
		}

		public String ComponentName { get; }

		public String MachineName { get; }
	}
}
