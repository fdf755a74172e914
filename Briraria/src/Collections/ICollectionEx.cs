/*
 * Extends ICollection<T> with AddRange, which adds a whole sequence of items in one call.
 */
namespace Briraria.Collections;

public interface ICollectionEx<T> : ICollection<T>
{
    void AddRange(IEnumerable<T> items);
}
