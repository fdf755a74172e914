using System.Collections;

namespace Briraria.Collections;

public sealed class DataList<T> : IDataList<T>
{
	public static IDataList<T> Empty { get; } = new DataList<T>(0);

	public int Count => this.values.Count;

	/// <summary>
	/// Throws ArgumentOutOfRangeException outside 0 to Count-1.
	/// </summary>
	public IDisplayValue<T> this[int index] => this.values[index];

	public DataList()
	{
		this.values = [];
	}

	/// <summary>
	/// The entries are copied, so later changes to the source sequence do not affect this list.
	/// </summary>
	public DataList(IEnumerable<IDisplayValue<T>> values)
	{
		this.values = new(values);
	}

	public DataList(int count)
	{
		this.values = new(count);
	}

	public static IDataList<T> FromSingle(T value, string displayText)
	{
		return new DataList<T>([new DisplayValue<T>(value, displayText)]);
	}

	/// <summary>
	/// Returns null when value is null or not present.
	/// </summary>
	public string GetDisplayText(T value)
	{
		var index = this.IndexOfValue(value);

		return index != -1
			? this.values[index].DisplayText
			: null;
	}

	public void Add(T value, string displayText)
	{
		var dataValue = new DisplayValue<T>
		{
			Value = value,
			DisplayText = displayText
		};

		this.values.Add(dataValue);
	}

	public void Add(IDisplayValue<T> value)
	{
		Diagnostics.Assert.That(value is not null, "value must not be null");

		this.values.Add(value);
	}

	/// <summary>
	/// The first match wins, and T's Equals override decides what matches.
	/// </summary>
	public int IndexOfValue(T value)
	{
		// While it would seem awesome to be able to say
		// {<string, "My Value 1">, <int, "My Value 2">, <null, "some bogus value"> }
		// we can't because value is of type T and a "null" is it's own type, not of type T,
		// and this class is "typed".

		// For this reason we do not support NULL values in "DataList", in this usage is a "missing value"

		// Now that this has been said, it's still valid to have {<int, "My Value 2">, <int, "some bogus value"> },
		// and yet never a IndexOfValue might not work the way one might expect, since an int will ALWAYS map to int.

		if(value is null)
		{
			return -1;
		}

		for(var index = 0; index < this.values.Count; index++)
		{
			var pair = this.values[index];
			if(value.Equals(pair.Value))
			{
				return index;
			}
		}

		return -1;
	}

	/// <summary>
	/// A value that is not a T, including null, returns -1 rather than throwing.
	/// </summary>
	public int IndexOfValue(object value)
	{
		if(value is not T realValue)
		{
			return -1;
		}

		return this.IndexOfValue(realValue);
	}

	#region IEnumerable implementation

	public IEnumerator<IDisplayValue<T>> GetEnumerator()
	{
		return this.values.GetEnumerator();
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return this.GetEnumerator();
	}

	#endregion

	/// <summary>
	/// The second argument's ToString() becomes the display text; for example, Add(3, 3) shows "3".
	/// Both the argument and its string must be non-null.
	/// </summary>
	public void Add(T value, T displayText)
	{
		Diagnostics.Assert.NotNull(displayText, nameof(displayText));

		var displayTextValue = displayText.ToString();
		Diagnostics.Assert.NotNull(displayTextValue, nameof(displayTextValue));

		var dataValue = new DisplayValue<T>
		{
			Value = value,
			DisplayText = displayTextValue
		};

		this.values.Add(dataValue);
	}

	#region Overrides

	public override string ToString()
	{
		return string.Join(", ", [..this.values.Select(v => v.ToString())]);
	}

	#endregion

	private readonly List<IDisplayValue<T>> values;
}
