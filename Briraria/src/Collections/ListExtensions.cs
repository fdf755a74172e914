using Briraria.Diagnostics;

namespace Briraria.Collections;

public static class ListExtensions
{
    /// <summary>
    ///     Adds all items in the specified sequence to the list.
    /// </summary>
    public static void AddRange(this System.Collections.IList collection, System.Collections.IEnumerable items)
    {
        Assert.NotNull(collection, nameof(collection));
        Assert.NotNull(items, nameof(items));

        foreach (object item in items)
        {
            // Items are added one by one in order; a failing Add leaves the earlier items in
            // place.
            collection.Add(item);
        }
    }

    /// <summary>
    ///     Gets the index of the single item specified by the specified value.
    /// </summary>
    /// <returns>The index of the first item in the sequence that matches the predicate, or -1 if no such item is found.</returns>
    public static int IndexOf<T>(this IList<T> list, Predicate<T> predicate)
    {
        Assert.NotNull(list, nameof(list));
        Assert.NotNull(predicate, nameof(predicate));

        // Indexing is used here instead of enumeration, so the list is not enumerated and each
        // item is read once.
        for (var i = 0; i < list.Count; i++)
        {
            T item = list[i];
            if (predicate(item))
            {
                return i;
            }
        }

        return -1;
    }
}
