using System.Collections;

namespace Briraria.Collections;

public sealed class DataList : IDataList
{
	/// <summary>
	/// Every caller gets the same shared instance.
	/// </summary>
	public static IDataList Empty => EmptyValue;
	private static readonly IDataList EmptyValue = new DataList(0);

	public int Count => this.values.Count;

	public DataList()
	{
		this.values = [];
	}

	public DataList(int count)
	{
		this.values = new(count);
	}

	/// <summary>
	/// Each string is wrapped in a SingleTextDisplayValue, in the collection's order. The list is
	/// presized to the count.
	/// </summary>
	public static DataList<string> FromStrings(ICollection<string> values)
	{
		Diagnostics.Assert.NotNull(values, nameof(values));

		var list = new DataList<string>(values.Count);
		foreach(var value in values)
		{
			list.Add(new SingleTextDisplayValue(value));
		}
		return list;
	}

	public int IndexOfValue(object value)
	{
		// While it would seem awesome to be able to say
		// {<string, "My Value 1">, <int, "My Value 2">, <null, "some bogus value"> }
		// we can't because value is of Type object and a "null type" does not exist.
		// To support this we'd need to wrap null in a "NullValue" class to give us a type.

		// For this reason we do not support NULL values in "DataList", in this usage is a "missing value"

		// Now that this has been said, it's still valid to have {<int, "My Value 2">, <int, "some bogus value"> },
		// and yet never a IndexOfValue might not work the way one might expect, since an int will ALWAYS map to int.

		if(value is null)
		{
			return -1;
		}

		// The first match wins, so duplicate values resolve to the earliest entry. The match uses
		// value.Equals, so a boxed int 1 does not match a long 1.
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

	#region IEnumerable implementation

	public IEnumerator<IDisplayValue> GetEnumerator()
	{
		return this.values.GetEnumerator();
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return this.GetEnumerator();
	}

	#endregion

	#region Overrides

	public override string ToString()
	{
		// An empty list gives an empty string.
		return string.Join(", ", [..this.values.Select(v => v.ToString())]);
	}

	#endregion

	private readonly List<IDisplayValue> values;
}
