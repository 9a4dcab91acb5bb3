using System;

namespace TrackIt.Framework.Component
{
	/// <summary>
	/// A software component of the framework; it is disposed when its caller is done with it.
	/// </summary>
	public interface IComponent : IDisposable
	{
	}
}
