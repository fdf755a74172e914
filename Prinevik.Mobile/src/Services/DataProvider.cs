using Briraria;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;

namespace Prinevik.Mobile.Services;

public sealed class DataProvider : IDataProvider
{
    /// <summary>
    /// Gets the stored account asynchronously.
    /// </summary>
    /// <returns>The account stored securely, or <c>null</c> if no account exists.</returns>
    public async Task<T?> GetStoredData<T>()
    {
        // The key is only the type's short name, so two types with the same Name in different
        // namespaces share one entry.
        string? data = await SecureStorage.Default.GetAsync(typeof(T).Name);

        if (!data.IsNullOrEmpty())
        {
            // An empty string is treated like a missing entry and yields the default instead of a
            // deserialize attempt.
            return JsonConvert.DeserializeObject<T>(data!);
        }

        return default;
    }

    /// <summary>
    /// Sets the stored.
    /// </summary>
    /// <param name="account">The account.</param>
    public async Task SetStoredData<T>(T account)
    {
        string data = JsonConvert.SerializeObject(account);

        // Overwrites any earlier value stored under the same type name.
        await SecureStorage.Default.SetAsync(typeof(T).Name, data);
    }

    /// <summary>
    /// Removes the stored.
    /// </summary>
    public void RemoveStoredData<T>()
    {
        SecureStorage.Default.Remove(typeof(T).Name);
    }
}
