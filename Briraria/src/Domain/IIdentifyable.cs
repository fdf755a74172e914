namespace Briraria.Domain;

/// <summary>
/// Separate from Briraria.IIdentifiable; the two are not interchangeable despite having the same shape.
/// </summary>
public interface IIdentifyable<out T>
{
    T Id { get; }
}
