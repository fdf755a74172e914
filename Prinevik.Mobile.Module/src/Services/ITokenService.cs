/*
 * Holds the current Token, roles and user name; SetToken takes an OidcClient LoginResult and
 * ClearToken clears it.
 */
using System.Collections.Generic;
using IdentityModel.OidcClient;
using Prinevik.Mobile.Module.Models;

namespace Prinevik.Mobile.Module.Services
{
	public interface ITokenService
	{
		List<string> Roles { get; set; }

		Token Token { get; }

		string UserFullName { get; set; }

		void ClearToken();
		void SetToken(LoginResult newToken);
	}
}
