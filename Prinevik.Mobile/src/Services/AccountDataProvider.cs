using Prinevik.Mobile.Models;

namespace Prinevik.Mobile.Services;

/// <summary>
/// Keeps the signed-in account in the secure storage of <see cref="IDataProvider"/>.
/// </summary>
public sealed class AccountDataProvider(IDataProvider dataProvider) : IAccountDataProvider
{
    public Task<Account> GetStoredAccount() => dataProvider.GetStoredData<Account>();

    public void RemoveStoredAccount() => dataProvider.RemoveStoredData<Account>();

    public Task SetStoredAccount(Account account) => dataProvider.SetStoredData(account);
}
