namespace TrackIt.Core.Credential
{
	/// <summary>
	/// The caller's credentials, handed on with each component call.
	/// </summary>
	public class SecurityCredentials
	{
	}
}
