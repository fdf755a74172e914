/*
 * Keeps command arguments as a case-sensitive string-to-string map and reports each write through
 * Changed, passing the written key. Setting an existing key overwrites it and still raises
 * Changed, even when the value is unchanged. A lone argument is stored as a flag whose value
 * equals its key.
 */
using System.Collections;

namespace Briraria.Configuration;

public sealed class CommandArgumentMap : ICommandArgumentMap, IEnumerable<KeyValuePair<string, string>>
{
    private readonly Dictionary<string, string> argMap = new ();

    public event RelaxedEventHandler<ICommandArgumentMap, string>? Changed;

    public void SetEntry(string key, string value)
    {
        this.argMap[key] = value;

        this.Changed.Raise(this, key);
    }

    public void SetEntry(string arg)
    {
        this.SetEntry(arg, arg);
    }

    public bool HasEntry(string key)
    {
        return this.argMap.ContainsKey(key);
    }

    /// <summary>
    /// Returns null when the key is absent instead of throwing.
    /// </summary>
    public string? GetEntry(string key)
    {
        this.argMap.TryGetValue(key, out var value);

        return value;
    }

    public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
    {
        return this.argMap.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return this.GetEnumerator();
    }
}
