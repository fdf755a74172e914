/*
 * Adds a dictionary lookup that returns null for a missing key instead of throwing, limited to
 * reference-type values.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace System.Collections.Generic
{
    public static class DictionaryExtensions
    {
        public static TValue GetValueOrDefaultNull<TKey, TValue>([NotNull] this IDictionary<TKey, TValue> dictionary, [NotNull] TKey key)
            where TValue : class?
        {
            Briraria.Diagnostics.Assert.NotNull(dictionary, nameof(dictionary));

            // A stored null and a missing key both yield null, so callers cannot tell them apart.
            if (dictionary.TryGetValue(key, out var value))
            {
                return value;
            }

            return null;
        }
    }
}
