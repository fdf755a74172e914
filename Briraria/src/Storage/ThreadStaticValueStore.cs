/*
 * Keeps one value per thread for each T, shared by every instance with that T. Each thread starts
 * at default.
 */
namespace Briraria.Storage;

public sealed class ThreadStaticValueStore<T> : IValueStore<T>
{
    [ThreadStatic]
    private static T? threadStaticValue;

    public bool HasValue => threadStaticValue is not null;

    public T? Value
    {
        get => threadStaticValue;
        set => threadStaticValue = value;
    }
}
