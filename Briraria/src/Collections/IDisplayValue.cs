/*
 * Pairs a value with its display text; the generic variant redeclares Value as T, hiding the
 * object-typed one.
 */
namespace Briraria.Collections;

public interface IDisplayValue
{
    object Value { get; }
    string DisplayText { get; }
}

public interface IDisplayValue<out T> : IDisplayValue
{
    new T Value { get; }
}
