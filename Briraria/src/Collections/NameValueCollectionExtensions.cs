/*
 * Copies a NameValueCollection into a FastMultiMap. ConvertToDictionary yields each key with a
 * one-item list holding the collection's indexer result for that key, and each item is added under
 * the key the selector derives from it.
 */
using System.Collections.Specialized;
using Briraria.Diagnostics;

namespace Briraria.Collections;

public static class NameValueCollectionExtensions
{
    /// <summary>
    ///     Returns the <see cref="NameValueCollection" /> as <see cref="FastMultiMap{TKey,TElement}" />.
    /// </summary>
    public static FastMultiMap<string, string> AsFastMultiMap(this NameValueCollection collection,
        Func<string?, string>? keySelector = null, IEqualityComparer<string>? keyComparer = null)
    {
        Assert.NotNull(collection, nameof(collection));

        if (keySelector == null)
        {
            // By default a null key becomes the empty string.
            keySelector = x => x ?? string.Empty;
        }

        var multimap = new FastMultiMap<string, string>(keyComparer);
        foreach (var pair in ConvertToDictionary(collection))
        {
            foreach (string value in pair.Value)
            {
                // Keys that the selector maps to the same string share one list in the map.
                multimap.Add(keySelector(pair.Key), value);
            }
        }

        return multimap;
    }

    private static IEnumerable<KeyValuePair<string, List<string?>>> ConvertToDictionary(NameValueCollection? collection)
    {
        if (collection != null)
        {
            foreach (string key in collection.AllKeys)
            {
                // The NameValueCollection indexer joins all values of a key with commas, so each
                // key adds one combined string.
                var valueList = new List<string?> { collection[key] };
                yield return new KeyValuePair<string, List<string?>>(key, valueList);
            }
        }
    }
}
