using System;

namespace TrackIt.Framework.ErrorHandling
{
	/// <summary>
	/// An error code and its message text, with {0}-style places for the parameters.
	/// </summary>
	[Serializable]
	public class ErrorCode
	{
		public static readonly ErrorCode ComponentInitializationError = new ErrorCode("The component could not be initialized.");

		public ErrorCode(String text)
		{
			Text = text;
		}

		public String Text { get; }
	}
}
