/*
 * Dictionary keyed by strings whose lookups match keys ordinally, ignoring letter case.
 */
namespace Prinevik.Mobile.Module.Core.DynamicDataform.Domain;

public class CaseInsensitiveDictionary<TValue> : Dictionary<string, TValue>
{
    public CaseInsensitiveDictionary()
        : base(StringComparer.OrdinalIgnoreCase)
    {
    }
}
