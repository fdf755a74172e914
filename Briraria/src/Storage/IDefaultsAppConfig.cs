/*
 * Declares typed reads of configuration values by key, each with a caller-supplied default. Some
 * overloads also take a modifier function, and a Changed event is raised for changes.
 */
namespace Briraria.Storage;

public interface IDefaultsAppConfig
{
    string Get(string key, string defaultValue);

    T Get<T>(string key, string defaultValue, Func<string, T> modifier);

    bool GetBool(string key, bool defaultValue);

    int GetInt(string key, int defaultValue);
    int GetInt(string key, int defaultValue, Func<int, int> modifier);

    TEnum GetEnum<TEnum>(string key, TEnum defaultValue)
        where TEnum : struct;

    DateTime GetDateTime(string key, DateTime defaultValue);

    DateTime? GetDateTime(string key, DateTime? defaultValue);

    TimeSpan GetTimeSpan(string key, TimeSpan defaultValue);

    TimeSpan? GetTimeSpan(string key, TimeSpan? defaultValue);

    event EventHandler Changed;
}
