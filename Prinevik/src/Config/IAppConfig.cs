namespace Prinevik;

/// <summary>
/// The app's settings by key. A key that is not set gives null, or the given default.
/// </summary>
public interface IAppConfig
{
    string? Get(string key);

    string Get(string key, string defaultValue);

    int? GetInt(string key);

    bool GetBool(string key, bool defaultValue);

    /// <summary>
    /// All values of a key that is set more than once, in file order.
    /// </summary>
    IEnumerable<string> GetAll(string key);
}
