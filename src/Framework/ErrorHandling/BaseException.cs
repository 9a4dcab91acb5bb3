using System;
using System.Runtime.Serialization;

namespace TrackIt.Framework.ErrorHandling
{
	/// <summary>
	/// Base of the framework's exceptions: the message is the error code's text with the parameters filled in.
	/// </summary>
	[Serializable]
	public class BaseException : Exception
	{
		public BaseException()
		{
		}

		public BaseException(ErrorCode code, params Object[] parameters)
			: base(String.Format(code.Text, parameters))
		{
		}

		public BaseException(Exception wrappedException, ErrorCode code, params Object[] parameters)
			: base(String.Format(code.Text, parameters), wrappedException)
		{
		}

		public BaseException(Exception wrappedException)
			: base(wrappedException.Message, wrappedException)
		{
		}

		protected BaseException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
