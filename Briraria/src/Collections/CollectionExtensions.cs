/*
 * Extension helpers that fill or walk any ICollection; ReplaceBy clears then adds, and the
 * AddRange overloads add in enumeration order, projecting each item through a selector where
 * given.
 */
namespace Briraria.Collections;

public static class CollectionExtensions
{
	public static void ReplaceBy<T>(this ICollection<T> collection, IEnumerable<T> items)
	{
		Diagnostics.Assert.NotNull(collection, nameof(collection));
		Diagnostics.Assert.NotNull(items, nameof(items));

		// Because clearing happens first, an exception partway through enumeration leaves only the
		// items added so far.
		collection.Clear();

		foreach(var item in items)
		{
			collection.Add(item);
		}
	}

	public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
	{
		Diagnostics.Assert.NotNull(collection, nameof(collection));
		Diagnostics.Assert.NotNull(items, nameof(items));

		foreach(var item in items)
		{
			collection.Add(item);
		}
	}

	public static void AddRange<TSource, TTarget>(this ICollection<TTarget> collection, IEnumerable<TSource> items, Func<TSource, TTarget> selector)
	{
		// Select is lazy, so the selector runs once per item just as that item is added.
		collection.AddRange(items.Select(selector));
	}

	public static void AddRange<TSource, TTarget>(this ICollectionEx<TTarget> collection, IEnumerable<TSource> items, Func<TSource, TTarget> selector)
	{
		Diagnostics.Assert.NotNull(collection, nameof(collection));
		Diagnostics.Assert.NotNull(items, nameof(items));

		collection.AddRange(items.Select(selector));
	}

	public static void ForEach<T>(this ICollection<T> collection, Action<T> action)
	{
		Diagnostics.Assert.NotNull(collection, nameof(collection));
		Diagnostics.Assert.NotNull(action, nameof(action));

		// Elements are visited in the collection's own enumeration order.
		foreach(var element in collection)
		{
			action(element);
		}
	}
}
