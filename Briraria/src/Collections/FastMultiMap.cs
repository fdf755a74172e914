using System.Diagnostics.CodeAnalysis;
using System.Text;

namespace Briraria.Collections
{
    /// <summary>
    ///     Defines a search data structure that maps keys to one or more related values.
    /// </summary>
    /// <remarks>When the number of values per key is small leveraging this dictionary of list gives performance benefits when traversing all values for a key e.g. when serializing these values.</remarks>
    public class FastMultiMap<TKey, TElement> : IMultiMap<TKey, TElement>, IEnumerable<List<TElement>>
    {
        private readonly Dictionary<TKey, List<TElement>> dictionary;

        /// <summary>
        ///     Gets the number of distinct keys stored in this instance.
        /// </summary>
        public int Count
        {
            get
            {
                return this.dictionary.Count;
            }
        }

        public List<TElement> this[TKey key]
        {
            get
            {
                return this.dictionary[key];
            }

            set
            {
                // Assigning null stores an empty list, so lookups never return a null list.
                this.dictionary[key] = value ?? new List<TElement>();
            }
        }

        /// <summary>
        ///     Gets a sequence of all key-element groups that are defined in this instance.
        /// </summary>
        public IEnumerable<KeyValuePair<TKey, IList<TElement>>> Groupings
        {
            get
            {
                foreach (KeyValuePair<TKey, List<TElement>> item in this.dictionary)
                {
                    // The live internal lists are exposed, so mutations through them change the
                    // map.
                    yield return new KeyValuePair<TKey, IList<TElement>>(item.Key, item.Value);
                }
            }
        }

        /// <summary>
        ///     Creates a new multimap.
        /// </summary>
        public FastMultiMap(IEqualityComparer<TKey>? equalityComparer = null)
        {
            this.dictionary = new Dictionary<TKey, List<TElement>>(equalityComparer);
        }

        public FastMultiMap(int capacity, IEqualityComparer<TKey>? equalityComparer = null)
        {
            this.dictionary = new Dictionary<TKey, List<TElement>>(capacity, equalityComparer);
        }

        /// <summary>
        ///     Adds a new value and associates it with the specified key.
        /// </summary>
        public void Add(TKey key, TElement value)
        {
            // A key gets a list only on its first Add. Lists emptied by Remove or RemoveAll keep
            // their key.
            if (!this.dictionary.TryGetValue(key, out var values))
            {
                values = new List<TElement>();
                this.dictionary.Add(key, values);
            }

            values.Add(value);
        }

        /// <summary>
        ///     Removes the specified value from all values associated with the specified key.
        /// </summary>
        public bool Remove(TKey key, TElement value)
        {
            // Removes only the first equal occurrence. The key remains even if its list becomes
            // empty.
            return this.dictionary.TryGetValue(key, out var values) && values.Remove(value);
        }

        /// <summary>
        ///     Removes all values that are associated with the specified key.
        /// </summary>
        public bool Remove(TKey key)
        {
            return this.dictionary.Remove(key);
        }

        /// <summary>
        ///     Removes all values that are associated with the specified key without removing the key.
        /// </summary>
        public bool RemoveAll(TKey key)
        {
            if (this.dictionary.TryGetValue(key, out var values))
            {
                values.Clear();
                return true;
            }

            return false;
        }

        /// <summary>
        ///     Retrieves the first value that is associated with the specified key.
        /// </summary>
        public bool TryGetFirst(TKey key, out TElement? value, TElement? defaulValue = default)
        {
            if (this.dictionary.TryGetValue(key, out var values))
            {
                // A key whose list was emptied still returns true, with value set to default and
                // not defaulValue.
                value = values.FirstOrDefault();
                return true;
            }

            value = defaulValue;
            return false;
        }

        /// <summary>
        ///     Retrieves all values that are associated with the specified key.
        /// </summary>
        public bool TryGet(TKey key, [MaybeNullWhen(false)] out List<TElement> elements)
        {
            return this.dictionary.TryGetValue(key, out elements);
        }

        /// <summary>
        ///     Retrieves all values that are associated with the specified key.
        /// </summary>
        bool IMultiMap<TKey, TElement>.TryGet(TKey key, out IEnumerable<TElement>? elements)
        {
            if (this.dictionary.TryGetValue(key, out var values))
            {
                // The internal list itself is returned, not a copy.
                elements = values;
                return true;
            }

            elements = null;
            return false;
        }

        /// <summary>
        ///     Determines whether the dictionary contains a specified value for a specified key.
        /// </summary>
        public bool Contains(TKey key, TElement value)
        {
            return this.dictionary.TryGetValue(key, out var values) && values.Contains(value);
        }

        /// <summary>
        ///     Determines whether the dictionary contains a specified key.
        /// </summary>
        public bool Contains(TKey key)
        {
            return this.dictionary.ContainsKey(key);
        }

        /// <summary>
        ///     Clears all groups in this dictionary.
        /// </summary>
        public void Clear()
        {
            this.dictionary.Clear();
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        public IEnumerator<List<TElement>> GetEnumerator()
        {
            // Yields only the value lists; keys are not included.
            return this.dictionary.Values.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Returns a string that represents all key-value pairs of this dictionary without quoting.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new();
            foreach (var item in this.dictionary)
            {
                builder.Append(item.Key);
                builder.Append(": ");
                // Null elements are written as "null", while the key is appended as is.
                builder.Append(string.Join(", ", item.Value.Select(v => v?.ToString() ?? "null").ToArray()));
                builder.Append("\r\n");
            }

            return builder.ToString();
        }
    }
}
