/*
 * Async account operations against an online service. ValidateUserData yields an Account paired
 * with a string; the other methods report success as a bool. The two RegisterAboOnlineAccount
 * overloads differ in taking names or a registration code.
 */
using System;
using System.Security.Claims;
using System.Threading.Tasks;
using Prinevik.Mobile.Models;

namespace Prinevik.Mobile.Module.Services
{
	public interface IOnlineLoginService
	{
		Task<Tuple<Account, string>> ValidateUserData(string userName, string password);

		Task<bool> RegisterAboOnlineAccount(string email, string vorname, string nachname, string passwort);

		Task<bool> RegisterAboOnlineAccount(string email, string passwort, string registrierungsCode);

		Task<bool> RegisterAccount(string email);

		Task<bool> ConnectAbo(int mandantId, string registrierungsCode);

		Task<bool> ResetPassword(string email);
	}
}
