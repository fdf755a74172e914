using System.Globalization;
using System.Xml.Linq;
using Briraria.Storage;

namespace Prinevik;

/// <summary>
/// Reads the settings of an XML file: every <c>&lt;add key="..." value="..." /&gt;</c> element, as in the
/// appSettings of a .config file. Without a file there are no settings and every default applies.
/// </summary>
public class ApplicationConfig : IAppConfig, IDefaultsAppConfig
{
    private readonly List<KeyValuePair<string, string>> settings = new();

    public event EventHandler? Changed;

    public ApplicationConfig()
    {
    }

    public ApplicationConfig(string fileName)
    {
        foreach (var add in XDocument.Load(fileName).Descendants("add"))
        {
            settings.Add(new KeyValuePair<string, string>((string?)add.Attribute("key") ?? string.Empty, (string?)add.Attribute("value") ?? string.Empty));
        }
    }

    /// <summary>
    /// The first value of the key, or null when it is not set.
    /// </summary>
    public virtual string? Get(string key) => settings.FirstOrDefault(setting => setting.Key == key).Value;

    public virtual IEnumerable<string> GetAll(string key) => settings.Where(setting => setting.Key == key).Select(setting => setting.Value);

    public string Get(string key, string defaultValue) => Get(key) ?? defaultValue;

    public T Get<T>(string key, string defaultValue, Func<string, T> modifier) => modifier(Get(key, defaultValue));

    public int? GetInt(string key) => int.TryParse(Get(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : null;

    public int GetInt(string key, int defaultValue) => GetInt(key) ?? defaultValue;

    public int GetInt(string key, int defaultValue, Func<int, int> modifier) => modifier(GetInt(key, defaultValue));

    public bool GetBool(string key, bool defaultValue) => bool.TryParse(Get(key), out bool value) ? value : defaultValue;

    public TEnum GetEnum<TEnum>(string key, TEnum defaultValue) where TEnum : struct
        => Enum.TryParse(Get(key), true, out TEnum value) ? value : defaultValue;

    public DateTime GetDateTime(string key, DateTime defaultValue) => GetDateTime(key, (DateTime?)null) ?? defaultValue;

    public DateTime? GetDateTime(string key, DateTime? defaultValue)
        => DateTime.TryParse(Get(key), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime value) ? value : defaultValue;

    public TimeSpan GetTimeSpan(string key, TimeSpan defaultValue) => GetTimeSpan(key, (TimeSpan?)null) ?? defaultValue;

    public TimeSpan? GetTimeSpan(string key, TimeSpan? defaultValue)
        => TimeSpan.TryParse(Get(key), CultureInfo.InvariantCulture, out TimeSpan value) ? value : defaultValue;
}
