using System;

namespace TrackIt.Utility.CodeGeneration
{
	/// <summary>
	/// Names the DAO method that backs a component's service method.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class DAOMethodAttribute : Attribute
	{
		public DAOMethodAttribute(String componentName, String daoMethod, String serviceMethod)
		{
			ComponentName = componentName;
			DAOMethod = daoMethod;
			ServiceMethod = serviceMethod;
		}

		public String ComponentName { get; }

		public String DAOMethod { get; }

		public String ServiceMethod { get; }
	}
}
