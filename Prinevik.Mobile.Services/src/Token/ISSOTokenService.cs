/*
 * Refreshes the token for an account and returns the resulting Account.
 */
using System.Threading.Tasks;

using Prinevik.Mobile.Models;

namespace Prinevik.Mobile.Services.Token;

public interface ISSOTokenService
{
	Task<Account> RefreshToken(Account account);
}
