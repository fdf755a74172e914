/*
 * Small helpers for arrays and collections: joining two arrays into a fresh array, testing a
 * non-generic collection for null or zero items, comparing two sequences element by element, and
 * putting one item in front of a list. None of the methods changes its inputs; each returns a new
 * array or a flag. Join uses IsNullOrEmpty to decide which side to copy.
 */
using System.Collections;
using System.Diagnostics.CodeAnalysis;

using Briraria.Diagnostics;

namespace Briraria;

public static class CollectionsHelper
{
    #region Join

    public static T[] Join<T>(T[]? firstArray, T[]? secondArray)
    {
        // If both sides are null or empty, the result is a new empty array. If only one side has
        // items, the result is a copy of that side, so the caller never gets back one of its own
        // arrays.
        if ((firstArray == null || firstArray.Length == 0) && (secondArray == null || secondArray.Length == 0))
            return [];
        if (IsNullOrEmpty(firstArray))
        {
            // Here the first array is null or empty, so the check above guarantees that the second
            // array has items.
            Assert.NotNull(secondArray, nameof(secondArray));
            var joinedArray = new T[secondArray.Length];
            Array.Copy(secondArray, joinedArray, secondArray.Length);
            return joinedArray;
        }
        if (IsNullOrEmpty(secondArray))
        {
            Assert.NotNull(firstArray, nameof(firstArray));
            var joinedArray = new T[firstArray.Length];
            Array.Copy(firstArray, joinedArray, firstArray.Length);
            return joinedArray;
        }

        Assert.NotNull(firstArray, nameof(firstArray));

        {
            // Example: {1,2} joined with {3} gives a length-3 array, and the second copy starts at
            // offset 2, giving {1,2,3}.
            var joinedArray = new T[firstArray.Length + secondArray.Length];

            Array.Copy(firstArray, 0, joinedArray, 0, firstArray.Length);
            Array.Copy(secondArray, 0, joinedArray, firstArray.Length, secondArray.Length);
            return joinedArray;
        }
    }

    #endregion

    public static bool IsNullOrEmpty([NotNullWhen(false)] ICollection? collection)
    {
        return collection is null || collection.Count == 0;
    }

    /// <summary>
    /// Two nulls count as equal, and a single null counts as unequal.
    /// </summary>
    public static bool ContentEqual<T>(this IEnumerable<T>? sequenceA, IEnumerable<T>? sequenceB) where T : IEquatable<T>
    {
        if (sequenceA is null && sequenceB is null) return true;

        if (sequenceA is null || sequenceB is null) return false;

        var comparer = EqualityComparer<T>.Default;

        using IEnumerator<T> enumeratorA = sequenceA.GetEnumerator();
        using IEnumerator<T> enumeratorB = sequenceB.GetEnumerator();
        // Both enumerators advance in lockstep. If one ends first, the lengths differ and the
        // result is false. If both end together, every pair matched. The loop goes on only while
        // the current pair is equal, so the first mismatch falls through to false.
        do
        {
            bool movedA = enumeratorA.MoveNext();
            bool movedB = enumeratorB.MoveNext();

            if (movedA != movedB) return false;

            if (!movedA) return true;
        } while (comparer.Equals(enumeratorA.Current, enumeratorB.Current));

        return false;
    }

    /// <summary>
    /// A null list yields a one-item array. Otherwise the item goes to index 0 and the list is
    /// copied from index 1, so 5 and [1,2] give [5,1,2].
    /// </summary>
    public static T[]? Prepend<T>(T item, IList<T>? list)
    {
        if (list == null)
            return [item];
        var target = new T[list.Count + 1];
        target[0] = item;
        list.CopyTo(target, 1);
        return target;
    }
}
