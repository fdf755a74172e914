/*
 * Non-generic and typed views of a countable list of display values that can be searched by value;
 * the typed view adds indexing and display text for a value.
 */
using System.Collections;

namespace Briraria.Collections;

public interface IDataList : IEnumerable
{
    int Count { get; }
    int IndexOfValue(object value);
}

public interface IDataList<T> : IDataList, IEnumerable<IDisplayValue<T>>
{
    IDisplayValue<T> this[int index] { get; }
    int IndexOfValue(T value);
    string GetDisplayText(T value);
}
