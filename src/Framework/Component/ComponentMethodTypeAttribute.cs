using System;

namespace TrackIt.Framework.Component
{
	/// <summary>
	/// The kind of a component's service method, such as "visible".
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class ComponentMethodTypeAttribute : Attribute
	{
		public ComponentMethodTypeAttribute(String type)
		{
			Type = type;
		}

		public String Type { get; }
	}
}
