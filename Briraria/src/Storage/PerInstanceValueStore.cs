/*
 * Holds one value per store instance. HasValue means non-null, so for value types such as int it
 * is always true.
 */
namespace Briraria.Storage;

public sealed class PerInstanceValueStore<T> : IValueStore<T>
{
    private T? value = default;

    public bool HasValue => this.value is not null;

    public T? Value
    {
        get => this.value;
        set => this.value = value;
    }
}
