using System;
using System.Collections.Generic;
using System.Linq;

namespace Dralelin.Communication
{
    // NICHT .Net NameValueCollection
    // denn .net NameValueCollection ist auf HTTP fokusiert.

    // Dieses Objekt ist absichtlich in einer leichten Version angelegt (List)
    // → Suche erfolgt linear
    public class NameValueCollection : List<Tuple<string, string>>
    {
        public NameValueCollection()
        { }

        /// <summary>
        /// Add Key-Value Item to the collection
        /// </summary>
        public void Add(string key, string value)
        {
            // Does not replace existing entries with the same key. Use Set for replacement.
            base.Add(new Tuple<string, string>(key, value));
        }

        /// <summary>
        /// Add multiple values from an Enumerable
        /// </summary>
        public void Add(IEnumerable<Tuple<string, string>> enumerable)
        {
            foreach (var item in enumerable)
                base.Add(new Tuple<string, string>(item.Item1, item.Item2));
        }

        public void Remove(string key)
        {
            this.RemoveAll(x => string.Equals(x.Item1, key, StringComparison.Ordinal));
        }

        /// <summary>
        /// Keys are listed once per entry, so duplicate keys appear more than once.
        /// </summary>
        public IEnumerable<string> AllKeys => this.Select(x => x.Item1);

        /// <summary>
        /// Set Key-Value Item to the collection
        /// </summary>
        public void Set(string key, string value)
        {
            // Set removes every entry with the key, then appends one. The new entry always moves
            // to the end.
            RemoveAll(x => string.Equals(x.Item1, key, StringComparison.Ordinal));
            Add(key, value);
        }
    }
}
