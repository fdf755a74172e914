/*
 * Declares a single stored value together with a HasValue flag.
 */
namespace Briraria.Storage;

public interface IValueStore<T>
{
    bool HasValue { get; }
    T Value { get; set; }
}
