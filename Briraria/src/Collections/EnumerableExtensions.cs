using System.Collections;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Text.RegularExpressions;
using Briraria.Diagnostics;

namespace Briraria.Collections;

public static class EnumerableExtensions
{
    /// <summary>
    ///     Gets a value indicating whether the specified superset contains all items in the subset.
    /// </summary>
    /// <remarks>
    ///     http://stackoverflow.com/a/14225028
    /// </remarks>
    public static bool ContainsAll<T>(this IEnumerable<T> superset, IEnumerable<T> subset)
    {
        // Except yields distinct items, so duplicates in the subset never matter; an empty subset
        // always gives true.
        return !subset.Except(superset).Any();
    }

    /// <summary>
    ///     Returns the index of the specified element in the sequence.
    /// </summary>
    /// <remarks>
    ///     Gibt -1 wenn das Element nicht gefunden wird.
    /// </remarks>
    public static int IndexOf<T>(this IEnumerable<T> sequence, Predicate<T> predicate)
    {
        Assert.NotNull(sequence, nameof(sequence));
        Assert.NotNull(predicate, nameof(predicate));

        // Counts every element visited, matching or not, so the result is the zero-based position
        // in enumeration order.
        var i = 0;
        foreach (T value in sequence)
        {
            if (predicate(value))
            {
                return i;
            }

            i++;
        }

        return -1;
    }

    /// <summary>
    /// A sequence of items is traversed and splitted in two others.
    /// First element with <c>true</c> items, second element with <c>false</c> items.
    /// </summary>
    /// <remarks>
    /// http://stackoverflow.com/a/1919213
    /// </remarks>
    public static IEnumerable<Tuple<T, T>> Split<T>(this IEnumerable<T> source, Func<T, bool> splitter, T defaultValue = default)
    {
        Assert.NotNull(source, nameof(source));
        Assert.NotNull(splitter, nameof(splitter));

        foreach (T value in source)
        {
            // Each input yields exactly one pair, and the unused slot is filled with defaultValue.
            // So a pair of two defaults cannot tell which side a default-valued item came from.
            yield return splitter(value) ? Tuple.Create(value, defaultValue) : Tuple.Create(defaultValue, value);
        }
    }

    /// <summary>
    /// Returns a sequence of unique items by using a delegate to determine equality and compute hashcode of two items.
    /// </summary>
    public static IEnumerable<T> Distinct<T>(this IEnumerable<T> items, Func<T, T, bool> equals, Func<T, int> hashCode = null)
    {
        // When hashCode is null, the comparer's fallback hashing decides which items even reach
        // the equals delegate.
        return items.Distinct(new DelegateComparer<T>(equals, hashCode));
    }

    /// <summary>
    ///     Executes the specified action for each item in the sequence.
    /// </summary>
    /// <returns>
    ///     The same sequence, so that the method can be used as extension method (fluent API).
    /// </returns>
    public static IEnumerable<T> ForEach<T>(this IEnumerable<T> items, Action<T> action)
    {
        Assert.NotNull(items, nameof(items));
        Assert.NotNull(action, nameof(action));

        foreach (T value in items)
        {
            action(value);
        }

        // The sequence is returned as given, so a lazy source is enumerated again by any caller
        // that chains on the result.
        return items;
    }

    /// <summary>
    ///     Executes the specified action for each item in the sequence.
    /// </summary>
    /// <returns>
    ///     The same sequence, so that the method can be used as extension method (fluent API).
    /// </returns>
    public static IEnumerable<T> ForEach<T>(this IEnumerable<T> items, Action<int, T> action)
    {
        Assert.NotNull(items, nameof(items));
        Assert.NotNull(action, nameof(action));

        var i = 0;
        foreach (T value in items)
        {
            action(i, value);
            i++;
        }

        return items;
    }

    /// <summary>
    ///     Runs the specified <paramref name="action" /> for each item in the sequence that is being evaluated concurrently.
    /// </summary>
    /// <returns>
    ///     The same sequence, so that the method can be used as extension method (fluent API).
    /// </returns>
    public static IEnumerable<T> ForEachParallel<T>(this IEnumerable<T> items, Action<T> action)
    {
        // The action runs on several threads in no set order, so it must tolerate concurrent
        // calls.
        System.Threading.Tasks.Parallel.ForEach(items, action);
        return items;
    }

    /// <summary>
    ///     Determines whether at least the expected count of items in the sequence match with the specified
    ///     predicate.
    /// </summary>
    /// <remarks>
    ///     Evaluates only the minimum numbers of items in the specified sequence.
    /// </remarks>
    public static bool AtLeast<T>(this IEnumerable<T> items, int expectedCount, Predicate<T> predicate)
    {
        Assert.NotNull(items, nameof(items));
        Assert.NotNull(predicate, nameof(predicate));
        // Zero is allowed. With a count of zero, true comes back only once an item matches, and an
        // empty or non-matching sequence gives false.
        Assert.That(expectedCount >= 0, "expectedCount must be greater than 0.");

        var actualCount = 0;
        foreach (T value in items)
        {
            if (predicate(value))
            {
                actualCount++;
                // Returns on the first match that reaches the count, so the rest of the sequence
                // is never enumerated.
                if (actualCount >= expectedCount)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Returns a new read-only wrapper for sequence.
    /// </summary>
    /// <returns>
    /// The <see cref="IList{T}"/> wrapper around sequence.
    /// </returns>
    public static IList<T> ToReadOnlyList<T>(this IEnumerable<T> source)
    {
        Assert.NotNull(source, nameof(source));

        // The list snapshot is taken now, so later changes to the source do not show through the
        // wrapper.
        return new ReadOnlyCollection<T>(source.ToList());
    }

    /// <summary>
    /// Returns an observable collection, that contains all items of the sequence.
    /// </summary>
    public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> sequence)
    {
        return new ObservableCollection<T>(sequence);
    }

    /// <summary>Returns true if the sequence is null or empty.</summary>
    public static bool IsNullOrEmpty<T>([NotNullWhen(false)] this IEnumerable<T> sequence)
    {
        if (sequence == null)
        {
            return true;
        }
        // Asks only for a first element, so an infinite or expensive sequence is not fully
        // enumerated. The enumerator is not disposed.
        return !sequence.GetEnumerator().MoveNext();
    }

    /// <summary>Projects and concatenates all items inclusive separator into a single string.</summary>
    /// <remarks>The object <c>null</c> is represented by the empty string.</remarks>
    public static string ItemsToString(this IEnumerable list, string format)
    {
        return ItemsToString(list, format, null);
    }

    /// <summary>Projects and concatenates all items inclusive separator into a single string.</summary>
    /// <remarks>The object <c>null</c> is represented by the empty string.</remarks>
    public static string ItemsToString(this IEnumerable list, string format, string? separator)
    {
        if (list == null)
        {
            return string.Empty;
        }

        Assert.NotNull(format, nameof(format));
        // A null separator becomes empty, so the trailing-separator removal below stays valid.
        separator ??= string.Empty;

        var sb = new StringBuilder();

        foreach (var item in list)
        {
            // AppendFormat formats a null item as empty text, so nulls contribute nothing but
            // still get a separator.
            sb.AppendFormat(null, format, item);
            sb.Append(separator);
        }

        if (sb.Length > 0)
        {
            // Every item is followed by a separator, so exactly one separator length is cut from
            // the end. For example, "a," plus "b," becomes "a,b".
            sb.Remove(sb.Length - separator.Length, separator.Length);
        }

        return sb.ToString();
    }

    public static IEnumerable<T> TakeLast<T>(this IEnumerable<T> list, int count)
    {
        // Enumerates the source twice. When count exceeds the length, the negative skip amount
        // means all items are returned.
        return list.Skip(list.Count() - count).Take(count);
    }

    public static T? NextOrDefault<T>(this IEnumerable<T> list, T item)
    {
        return list.NextOrDefault(item, EqualityComparer<T>.Default);
    }

    public static T? NextOrDefault<T>(this IEnumerable<T> list, T item, IEqualityComparer<T> comparer)
    {
        Assert.NotNull(list, nameof(list));
        Assert.NotNull(comparer, nameof(comparer));

        // Gives the element after the first match, or default when the item is absent or is the
        // last element.
        return list.SkipWhile(x => !comparer.Equals(item, x)).Skip(1).FirstOrDefault();
    }

    public static T? PreviousOrDefault<T>(this IEnumerable<T> list, T item)
    {
        return list.PreviousOrDefault(item, EqualityComparer<T>.Default);
    }

    public static T? PreviousOrDefault<T>(this IEnumerable<T> list, T item, IEqualityComparer<T> comparer)
    {
        Assert.NotNull(list, nameof(list));
        Assert.NotNull(comparer, nameof(comparer));

        // Gives the element before the first match. When the item is absent, default is returned.
        T? previous = default;
        foreach (var x in list)
        {
            if (comparer.Equals(item, x))
            {
                return previous;
            }

            previous = x;
        }

        return default;
    }

    /// <summary>
    /// Returns true if the sequence is null or empty.
    /// </summary>
    public static bool IsNullOrEmpty([NotNullWhen(false)] this IEnumerable sequence)
    {
        if (sequence == null)
        {
            return true;
        }

        // Only the first element is requested; the non-generic enumerator is not disposed.
        return !sequence.GetEnumerator().MoveNext();
    }

    /// <summary>
    /// Joins the items of the <paramref name="sequence"/> by using the specified selector and separator.
    /// </summary>
    public static string Join<T>(
        this IEnumerable<T> sequence,
        Func<T, string> selector,
        string separator)
    {
        Assert.NotNull(sequence, nameof(sequence));
        Assert.NotNull(selector, nameof(selector));
        Assert.NotNull(separator, nameof(separator));

        return string.Join(separator, sequence.Select(e => selector(e)));
    }

    /// <summary>
    /// Determines whether two sequences are equal by comparing their elements by using the specified predicate.
    /// </summary>
    public static bool SequenceEqual<T1, T2>(this IEnumerable<T1> first, IEnumerable<T2> second, Func<T1, T2, bool> equalityComparer)
    {
        Assert.NotNull(first, nameof(first));
        Assert.NotNull(second, nameof(second));
        Assert.NotNull(equalityComparer, nameof(equalityComparer));

        using var e1 = first.GetEnumerator();
        using var e2 = second.GetEnumerator();
        while (e1.MoveNext())
        {
            // The second sequence is advanced only while the first has items, so a shorter second
            // sequence fails here.
            if (!(e2.MoveNext() && equalityComparer(e1.Current, e2.Current)))
            {
                return false;
            }
        }

        // Catches a second sequence that is longer than the first.
        if (e2.MoveNext())
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Intersperses the specified <paramref name="sequence" /> with the specified <paramref name="separator" />.
    /// </summary>
    public static IEnumerable<T> Intersperse<T>(this IEnumerable<T> sequence, T separator, Func<int, T, bool> predicate, bool skipFirstItem = true)
    {
        Assert.NotNull(sequence, nameof(sequence));
        Assert.NotNull(predicate, nameof(predicate));

        var index = 0;
        foreach (var item in sequence)
        {
            // The non-short-circuit & is harmless here because both operands are plain bools. The
            // predicate is skipped for the first item only when skipFirstItem is true.
            if (!(index == 0 & skipFirstItem) && predicate(index, item))
            {
                yield return separator;
            }

            yield return item;
            index++;
        }
    }

    /// <summary>
    /// Gets a clone of each item in a sequence.
    /// </summary>
    public static IEnumerable<T> DeepCloneSequence<T>(this IEnumerable<T> sequence)
        where T : ICloner<T>
    {
        Assert.NotNull(sequence, nameof(sequence));
        // Null items stay null instead of having DeepClone called on them. The clone happens
        // lazily on every enumeration.
        return sequence.Select(d => d is null ? default : d.DeepClone());
    }

    /// <summary>
    /// Sorts the elements of a sequence in ascending order by using a specified comparer and returns the first element of the sorted sequence.
    /// </summary>
    public static TSource MinBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> selector, IComparer<TKey>? comparer = null)
    {
        Assert.NotNull(source, nameof(source));
        Assert.NotNull(selector, nameof(selector));

        if (comparer == null)
        {
            comparer = Comparer<TKey>.Default;
        }

        using var sourceIterator = source.GetEnumerator();
        if (!sourceIterator.MoveNext())
        {
            throw new InvalidOperationException("source-Sequenz beinhaltet keine Elemente.");
        }
        else
        {
            var min = sourceIterator.Current;
            var minKey = selector(min);
            while (sourceIterator.MoveNext())
            {
                var candidate = sourceIterator.Current;
                var candidateProjected = selector(candidate);
                // Strict less-than keeps the earliest element among equal minimum keys.
                if (comparer.Compare(candidateProjected, minKey) < 0)
                {
                    min = candidate;
                    minKey = candidateProjected;
                }
            }

            return min;
        }
    }
    
    /// <summary>
    ///     Batch elements into an IEnumerable of IEnumerable.
    /// </summary>
    /// <remarks>
    ///     http://stackoverflow.com/q/1349313
    /// </remarks>
    public static IEnumerable<IEnumerable<TSource>> Batch<TSource>(this IEnumerable<TSource> source, int size)
    {
        return source.Batch(size, item => item);
    }

    /// <summary>
    ///     Batch elements into an IEnumerable of objects of type TResult.
    /// </summary>
    /// <remarks>
    ///     http://stackoverflow.com/q/1349313
    /// </remarks>
    public static IEnumerable<TResult> Batch<TSource, TResult>(
        this IEnumerable<TSource> source,
        int size,
        Func<IEnumerable<TSource>, TResult> resultSelector)
    {
        Assert.NotNull(source, nameof(source));
        Assert.NotNull(resultSelector, nameof(resultSelector));
        if (size <= 0)
        {
            throw new ArgumentOutOfRangeException(nameof(size));
        }

        return Generator();

        IEnumerable<TResult> Generator()
        {
            // A fresh array per batch is required because earlier batches have already been handed
            // to resultSelector and may still be held.
            TSource[]? bucket = null;
            int count = 0;

            foreach (TSource item in source)
            {
                if (bucket == null)
                {
                    bucket = new TSource[size];
                }

                bucket[count++] = item;
                if (count == size)
                {
                    yield return resultSelector(bucket);
                    bucket = null;
                    count = 0;
                }
            }

            // Return the last bucket with all remaining elements
            if (bucket != null && count > 0)
            {
                // Shrinks the final partial batch, so with 5 items and size 2 the batches have
                // lengths 2, 2 and 1.
                Array.Resize(ref bucket, count);
                yield return resultSelector(bucket);
            }
        }
    }

    /// <summary>
    ///     Compare the current sequence with another sequence.
    /// </summary>
    public static bool CompareEquity<TItem>(this IEnumerable<TItem> source,
        IEnumerable<TItem> input,
        Func<TItem, TItem, bool> comparer)
    {
        Assert.NotNull(source, nameof(source));
        Assert.NotNull(input, nameof(input));
        Assert.NotNull(comparer, nameof(comparer));

        // Count() enumerates both sequences once before the element-wise pass, so each is
        // traversed twice.
        if (source.Count() != input.Count())
        {
            return false;
        }

        // These enumerators are not disposed.
        var sourceEnumerator = source.GetEnumerator();
        var curValues = input.GetEnumerator();
        while (sourceEnumerator.MoveNext())
        {
            // Equal counts guarantee that this MoveNext succeeds.
            curValues.MoveNext();

            if (!comparer(sourceEnumerator.Current, curValues.Current))
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    ///     Filters the input list with the indices.
    /// </summary>
    /// <remarks>
    ///     http://stackoverflow.com/a/962111
    /// </remarks>
    public static IEnumerable<T> Take<T>(this IEnumerable<T> source, IEnumerable<int> indices)
    {
        Assert.NotNull(source, nameof(source));
        Assert.NotNull(indices, nameof(indices));

        var sourceCopy = source.ToList();
        // Duplicate indices are dropped and output follows index order, not source order. An
        // out-of-range index throws.
        var indicesCopy = indices.Distinct().ToList();
        for (var i = 0; i < indicesCopy.Count; i++)
        {
            yield return sourceCopy[indicesCopy[i]];
        }
    }

    /// <summary>
    ///     Filters the input list with the indices.
    /// </summary>
    /// <remarks>
    ///     http://stackoverflow.com/a/962111
    /// </remarks>
    public static IEnumerable<T> TakeExcept<T>(this IEnumerable<T> source, IEnumerable<int> indices)
    {
        Assert.NotNull(source, nameof(source));
        Assert.NotNull(indices, nameof(indices));

        var sourceCopy = source.ToList();
        // Removing from the highest index down keeps the lower indices valid. For example, indices
        // {1, 3} remove the item at 3 first, then the item at 1.
        var indicesCopy = indices.Distinct().OrderByDescending(index => index).ToList();
        for (var i = 0; i < indicesCopy.Count; i++)
        {
            sourceCopy.RemoveAt(indicesCopy[i]);
        }

        return sourceCopy;
    }

    /// <summary>
    ///     Returns either the maximum value of a generic sequence, or default value zero (for value types) when the sequence
    ///     has no elements.
    /// </summary>
    public static int MaxOrDefault<T>(this IEnumerable<T> source, Func<T, int> selector)
    {
        Assert.NotNull(source, nameof(source));
        Assert.NotNull(selector, nameof(selector));

        // Any() followed by Max enumerates the source twice.
        if (source.Any())
        {
            return source.Max(selector);
        }

        return 0;
    }

    /// <summary>
    ///     Executes an action for each item in a sequence.
    /// </summary>
    /// <remarks>
    ///     If at least one single execution fails, the overall result will be false too.
    /// </remarks>
    /// <returns>
    ///     <c>True</c> if all items in <paramref name="sequence" /> are successfully executed with <paramref name="action" />.
    ///     Otherwise <c>False</c>.
    /// </returns>
    public static bool ExecuteAll<T>(this IEnumerable<T> sequence, Func<T, bool> action)
    {
        Assert.NotNull(sequence, nameof(sequence));
        Assert.NotNull(action, nameof(action));

        // ToArray forces the action onto every item before All runs, so one failure does not stop
        // the rest.
        return sequence.Select(action).ToArray().All(success => success);
    }

    /// <summary>
    /// Gets the multi line string representation of all elements in the sequence.
    /// </summary>
    public static string GetMultiLineStringRepresentation<T>(
        this IEnumerable<T> source,
        int? rowsToGenerate = null)
    {
        Assert.NotNull(source, nameof(source));

        var enumerator = source.GetEnumerator();

        var sb = new StringBuilder();

        // if no row count is set, generate all rows
        for (double i = rowsToGenerate ?? 0; (rowsToGenerate is not > 0 || i > 0) && enumerator.MoveNext(); i--)
        {
            sb.AppendLine(enumerator.Current?.ToString());
        }

        // output that there is more
        if (rowsToGenerate is > 0 && enumerator.MoveNext())
        {
            sb.AppendLine("...");
        }

        // Removes blank lines, including items whose text was empty or null, and trailing
        // whitespace.
        return Regex.Replace(sb.ToString(), @"^\s*$[\r\n]*", string.Empty, RegexOptions.Multiline).TrimEnd();
    }
    

    /// <summary>
    ///     Filters out duplicate elements by a key's value. The first object is taken to be distinct and filtered up again.
    /// </summary>
    public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source,
        Func<TSource, TKey> keySelector, IEqualityComparer<TKey>? comparer = null)
    {
        Assert.NotNull(source, nameof(source));
        Assert.NotNull(keySelector, nameof(keySelector));
        return DistinctByIterator(source, keySelector, comparer);

        /* By defining a local method rather than immediately returning this (nested) iterator in the public one,
           the argument validation can be executed eagerly before enumerating this iterator. */
        IEnumerable<TSource> DistinctByIterator(IEnumerable<TSource> source, Func<TSource, TKey> keySelector, IEqualityComparer<TKey>? comparer)
        {
            var knownKeys = new HashSet<TKey>(comparer);
            foreach (var e in source)
            {
                // Add returns false for a key already seen, so only the first element per key is
                // yielded.
                if (knownKeys.Add(keySelector(e)))
                {
                    yield return e;
                }
            }
        }
    }
    
    /// <summary>
    /// Determines whether a sequence has any element that equals to the value specified by using the specified comparison type.
    /// </summary>
    public static bool Contains(this IEnumerable<string> sequence, string? value, StringComparison comparisonType)
    {
        Assert.NotNull(sequence, nameof(sequence));

        foreach (var e in sequence)
        {
            if (string.Equals(e, value, comparisonType))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Determines whether the sequence matches the expected count.
    /// </summary>
    public static bool HasCount<T>(this IEnumerable<T> sequence, int count)
    {
        if (sequence is null)
        {
            // A null sequence counts as having zero elements.
            return count == 0;
        }
        
        // Count() enumerates the whole sequence unless it is a collection.
        return sequence.Count() == count;
    }

    /// <summary>
    /// Traverses all items in sequence and calls action with each item and a second callback which specifies if the next item should be selected or if the traversal should be stopped.
    /// </summary>
    /// <remarks>
    /// This method is useful for asynchronous scenarios e.g. network calls.
    /// </remarks>
    public static void ForEachWithContinuation<T>(this IEnumerable<T> sequence, Action<T, Action> action, Action onCompleted)
    {
        Assert.NotNull(sequence, nameof(sequence));
        Assert.NotNull(action, nameof(action));
        Assert.NotNull(onCompleted, nameof(onCompleted));
        
        ForEachWithContinuation(sequence.GetEnumerator(), action, onCompleted);
    }

    static void ForEachWithContinuation<T>(IEnumerator<T> enumerator, Action<T, Action> action, Action onCompleted)
    {
        // The next element is fetched only when the action calls its continuation; never calling
        // it stops the traversal, and onCompleted is not raised.
        if (enumerator.MoveNext())
        {
            // ReSharper disable once AccessToModifiedClosure
            action(enumerator.Current, () => ForEachWithContinuation(enumerator, action, onCompleted));
        }
        else
        {
            onCompleted();
        }
    }

    /// <summary>
    /// Returns a random element from the sequence or the default value.
    /// </summary>
    /// <remarks>
    /// http://stackoverflow.com/a/1497524
    /// </remarks>
    public static T? GetRandomElementOrDefault<T>(this IEnumerable<T> sequence)
    {
        Assert.NotNull(sequence, nameof(sequence));
        
        // Next(0) returns 0, so an empty sequence gives default instead of throwing. The sequence
        // is enumerated twice.
        var idx = Random.Shared.Next(sequence.Count());
        return sequence.ElementAtOrDefault(idx);
    }

    /// <summary>
    ///     Determines the set difference between a sequence and one or more given sequences
    /// </summary>
    public static IEnumerable<TSource> Without<TSource>(this IEnumerable<TSource> source,
        IEnumerable<TSource> elements)
    {
        Assert.NotNull(source, nameof(source));
        Assert.NotNull(elements, nameof(elements));

        return source.Without(elements, EqualityComparer<TSource>.Default);
    }

    /// <summary>
    ///     Determines the set difference between a sequence and one or more given sequences
    /// </summary>
    public static IEnumerable<T> Without<T>(this IEnumerable<T> source, IEnumerable<T> elements,
        IEqualityComparer<T> equalityComparer)
    {
        Assert.NotNull(source, nameof(source));
        Assert.NotNull(elements, nameof(elements));
        Assert.NotNull(equalityComparer, nameof(equalityComparer));

        return WithoutIterator(source, elements, equalityComparer);
    }

    private static IEnumerable<TSource> WithoutIterator<TSource>(
        IEnumerable<TSource> source,
        IEnumerable<TSource> elementsToRemove,
        IEqualityComparer<TSource> comparer)
    {
        // The set is built only once, when the result is first enumerated, so later changes to
        // elements are ignored.
        var elementsToRemoveSet = new HashSet<TSource>(elementsToRemove, comparer);
        return source.Where(elem => !elementsToRemoveSet.Contains(elem));
    }
}
