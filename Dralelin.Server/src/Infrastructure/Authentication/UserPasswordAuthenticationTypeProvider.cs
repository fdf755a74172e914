namespace Dralelin.Infrastructure.Authentication
{
	/// <summary>
	/// Provider, der den Login-Typ mitteilt
	/// </summary>
	public sealed class UserPasswordAuthenticationTypeProvider : IAuthenticationTypeProvider
	{
		/// <summary>
		/// Den Anmeldetyp abfragen
		/// </summary>
		public AuthenticationType Authentication => AuthenticationType.UserPassword;
	}
}
