/*
 * Declares a map that keeps a list of elements per key, with removal of one pair or a whole key,
 * pair lookup and clearing.
 */
using System.Diagnostics.CodeAnalysis;

namespace Briraria.Collections;

public interface IMultiMap<TKey, TElement>
{
    IEnumerable<KeyValuePair<TKey, IList<TElement>>> Groupings { get; }

    void Add(TKey key, TElement value);
    bool Remove(TKey key, TElement value);
    bool RemoveAll(TKey key);
    bool TryGetFirst(TKey key, out TElement value, TElement defaultValue = default);
    /// <summary>
    /// When this returns false, elements may be null, as MaybeNullWhen(false) tells nullable
    /// analysis.
    /// </summary>
    bool TryGet(TKey key, [MaybeNullWhen(false)] out IEnumerable<TElement> elements);
    bool Contains(TKey key, TElement value);
    void Clear();
}
