namespace Prinevik.Mobile.Services;

using Prinevik.Mobile.Models;

/// <summary>
/// The account data provider interface.
/// </summary>
public interface IAccountDataProvider
{
    /// <summary>
    /// Gets the stored account.
    /// </summary>
    /// <returns>The stored account or null.</returns>
    Task<Account> GetStoredAccount();

    /// <summary>
    /// Removes the stored account.
    /// </summary>
    void RemoveStoredAccount();

    /// <summary>
    /// Sets the stored account.
    /// </summary>
    /// <param name="account">The account to store.</param>
    /// <returns>The result from the async process.</returns>
    Task SetStoredAccount(Account account);
}
