using System;

namespace TrackIt.Framework.Component
{
	/// <summary>
	/// The kind of component a class is.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class ComponentTypeAttribute : Attribute
	{
		public ComponentTypeAttribute(String type)
		{
			Type = type;
		}

		public String Type { get; }
	}
}
