using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using TrackIt.Framework.ErrorHandling;

namespace TrackIt.Core.SystemLog
{
	/// <summary>
	/// <para>The exception raised when indications of a 
	/// problem in the <see cref="SystemLog"/> software component are obtained.</para>
	///
	/// <para>This file was generated automatically by tools from RAMP metadata.</para>
	/// <para>Do not modify this file, since all your changes will be lost when the file is regenerated.</para>
	/// </summary>	
	[Serializable]
	[DebuggerNonUserCodeAttribute()]
	public class SystemLogException : BaseException
	{

		/// <summary>
		/// Public constructor.
		/// </summary>
		public SystemLogException()
			: base() 
		{
		}

		/// <summary>
		/// Public constructor.
		/// </summary>
		public SystemLogException(ErrorCode code, params object[] parameters)
			: base(code,parameters) 
		{
		}

		/// <summary>
		/// The wrapped exception is kept as the cause, and code plus parameters are handed to
		/// BaseException.
		/// </summary>
		public SystemLogException(System.Exception wrappedException,
			ErrorCode code,params object[] parameters)
            : base(wrappedException, code, parameters)
		{
		}

		
		/// <summary>
		/// Public constructor.
		/// </summary>
		/// <param name="wrappedException">Exception to be wrapped.</param>
		public SystemLogException(Exception wrappedException)
			: base(wrappedException)
        { 
		}

		/// <summary>
		/// Public constructor.
		/// </summary>
		/// <param name="info">Serialization information.</param>
		/// <param name="context">Serialization context.</param>
		protected SystemLogException(SerializationInfo info, StreamingContext context)
			: base(info,context)
		{
		}
	}
}
