namespace TrackIt.Framework.Component
{
	/// <summary>
	/// The kinds of component instance the factories hand out.
	/// </summary>
	public enum ComponentInstanceType
	{
		RAMP_COMPONENT_CFG_VALUE_INSTANCE_TYPE_OPERATIONS,
		Interceptor
	}
}
