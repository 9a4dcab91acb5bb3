using System;

namespace TrackIt.Utility.Common
{
	/// <summary>
	/// Checks on values.
	/// </summary>
	public static class ValueUtility
	{
		public static bool IsEmptyOrNullString(String value)
		{
			return String.IsNullOrEmpty(value);
		}

		public static bool IsNotEmptyOrNullString(String value)
		{
			return !IsEmptyOrNullString(value);
		}

		/// <summary>
		/// Throws ArgumentNullException naming the argument when the value is null.
		/// </summary>
		public static void AssertNotNullObject(String name, Object value)
		{
			if (value == null)
			{
				throw new ArgumentNullException(name);
			}
		}
	}
}
