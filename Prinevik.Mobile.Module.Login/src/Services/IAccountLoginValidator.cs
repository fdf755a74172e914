/*
 * Checks an account after login; the login view model treats false as failure.
 */
using Prinevik.Mobile.Models;

namespace Prinevik.Mobile.Module.Login.Services;

public interface IAccountLoginValidator
{
    Task<(bool, string?)> ValidateAsync(Account account);
}
