/*
 * A single key/value pair attached to a response detail.
 */
namespace Dralelin.Modules.Perdis;

public sealed class PerdisAntwortParameter
{
    public string Key { get; set; }

    public string Value { get; set; }
}
