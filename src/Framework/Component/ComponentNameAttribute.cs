using System;

namespace TrackIt.Framework.Component
{
	/// <summary>
	/// Names the component a class belongs to.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class ComponentNameAttribute : Attribute
	{
		public ComponentNameAttribute(String name)
		{
			Name = name;
		}

		public String Name { get; }
	}
}
