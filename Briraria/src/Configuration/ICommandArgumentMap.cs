/*
 * Declares an enumerable string key/value map of command arguments. Entries can be set by key and
 * value or from one argument string, queried, and observed through Changed.
 */
using System.Collections;

namespace Briraria.Configuration;

public interface ICommandArgumentMap : IEnumerable<KeyValuePair<String, String>>
{
    event RelaxedEventHandler<ICommandArgumentMap, String> Changed;

    void SetEntry(String key, String value);

    void SetEntry(String arg);

    Boolean HasEntry(String key);

    String GetEntry(String key);
}
