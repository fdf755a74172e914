using System.Data;
using System.Diagnostics.CodeAnalysis;
using Briraria.Collections;
using Briraria.Diagnostics;

namespace Briraria;

/// <summary>
/// Provides extensions methods for the <see cref="DataTable"/> class.
/// </summary>
[ExcludeFromCodeCoverage]
public static class DataTableExtensions
{
	/// <summary>
	/// Converts a <see cref="DataTable"/> instance to an <see cref="DataList{T}"/>.
	/// </summary>
	/// <typeparam name="T">The type of the value in the <see cref="IDataList{T}"/>.</typeparam>
	/// <param name="table">The table to convert.</param>
	/// <param name="valueColumnName">The name of the column that contains the value for the <see cref="IDataListItem{T}.Value"/> property.</param>
	/// <param name="displayColumnName">The name of the column that contains the value for the <see cref="IDataListItem{T}.DisplayText"/> property.</param>
	/// <returns>The created <see cref="IDataList{T}"/> instance.</returns>
	/// <exception cref="ArgumentNullException"><paramref name="table"/> is null.</exception>
	/// <exception cref="ArgumentNullException"><paramref name="valueColumnName"/> is null.</exception>
	/// <exception cref="ArgumentNullException"><paramref name="displayColumnName"/> is null.</exception>
	public static IDataList<T> ToDataList<T>(this DataTable table, string valueColumnName, string displayColumnName)
	{
		// All three arguments are checked before any row is read, so a null column name fails at
		// once rather than inside the loop.
		Assert.NotNull(table);
		Assert.NotNull(valueColumnName);
		Assert.NotNull(displayColumnName);

		// The row count is passed as the initial capacity because each row yields exactly one
		// item.
		var list = new DataList<T>(table.Rows.Count);
		foreach (DataRow row in table.Rows)
		{
			// The casts are direct, so a DBNull or a value of another type in either column throws
			// InvalidCastException; no conversion is attempted.
			list.Add((T)row[valueColumnName], (string)row[displayColumnName]);
		}

		return list;
	}

	/// <summary>
	/// Converts a <see cref="DataTable"/> instance to an <see cref="DataList{T}"/>.
	/// </summary>
	/// <typeparam name="T">The type of the value in the <see cref="IDataList{T}"/>.</typeparam>
	/// <param name="table">The table to convert.</param>
	/// <returns>The created <see cref="IDataList{T}"/> instance.</returns>
	public static IDataList<T> ToDataList<T>(this DataTable? table)
	{
		// A null table yields the shared empty list instead of throwing, unlike the overload that
		// takes column names.
		if (table is null)
		{
			return DataList<T>.Empty;
		}

		var list = new DataList<T>(table.Rows.Count);
		foreach (DataRow row in table.Rows)
		{
			// Column 0 is always the value and column 1 the display text, so the table must have
			// at least two columns in that order.
			list.Add((T)row[0], (string)row[1]);
		}

		return list;
	}

	/// <summary>
	/// Converts a <see cref="DataTable"/> instance to an <see cref="DataList{T}"/> using default converters.
	/// </summary>
	/// <typeparam name="T">The type of the value in the <see cref="IDataList{T}"/>.</typeparam>
	/// <param name="table">The table to convert.</param>
	/// <param name="valueSelector">A function to return the value part of the item.</param>
	/// <param name="displayTextSelector">A function to return the display text part of the item.</param>
	/// <returns>The created <see cref="IDataList{T}"/> instance.</returns>
	/// <exception cref="ArgumentNullException"><paramref name="valueSelector"/> is null.</exception>
	/// <exception cref="ArgumentNullException"><paramref name="displayTextSelector"/> is null.</exception>
	public static IDataList<T> ToDataList<T>(this DataTable? table, Func<object, T> valueSelector, Func<object, string> displayTextSelector)
	{
		// The selectors are checked even when the table is null, so a null selector throws before
		// the null-table shortcut.
		Assert.NotNull(valueSelector);
		Assert.NotNull(displayTextSelector);

		if (table is null)
		{
			return DataList<T>.Empty;
		}

		var list = new DataList<T>(table.Rows.Count);
		foreach (DataRow row in table.Rows)
		{
			// The selectors receive the raw cell, which may be DBNull, so any conversion or null
			// handling is up to them.
			var value = valueSelector(row[0]);
			var displayText = displayTextSelector(row[1]);

			list.Add(value, displayText);
		}

		return list;
	}

	/// <summary>
	/// Converts a <see cref="DataTable"/> instance to an <see cref="DataList{T}"/> using default converters.
	/// </summary>
	/// <typeparam name="T">The type of the value in the <see cref="IDataList{T}"/>.</typeparam>
	/// <param name="table">The table to convert.</param>
	/// <param name="valueSelector">A function to return the value part of the item.</param>
	/// <param name="displayTextSelector">A function to return the display text part of the item.</param>
	/// <returns>The created <see cref="IDataList{T}"/> instance.</returns>
	/// <exception cref="ArgumentNullException"><paramref name="valueSelector"/> is null.</exception>
	/// <exception cref="ArgumentNullException"><paramref name="displayTextSelector"/> is null.</exception>
	public static IDataList<T> ToDataList<T>(this DataTable? table, Func<object, T> valueSelector, Func<T, object, string> displayTextSelector)
	{
		Assert.NotNull(valueSelector);
		Assert.NotNull(displayTextSelector);

		if (table is null)
		{
			return DataList<T>.Empty;
		}

		var list = new DataList<T>(table.Rows.Count);
		foreach (DataRow row in table.Rows)
		{
			var value = valueSelector(row[0]);
			// The display text is built from the already converted value and the raw second cell,
			// so it can depend on the value.
			var displayText = displayTextSelector(value, row[1]);

			list.Add(value, displayText);
		}

		return list;
	}

	/// <summary>
	/// Removes all rows that are duplicated in the specified column from the table.
	/// </summary>
	/// <param name="table">The table to remove the rows from.</param>
	/// <param name="columnIndex">The index of the column to check for duplicates.</param>
	public static void RemoveDuplicateRows(this DataTable table, int columnIndex)
	{
		Assert.NotNull(table);
		// The index is checked against the column count; a valid index is 0 to Count - 1.
		Assert.ArgumentRange(columnIndex, 0, table.Columns.Count);

		// Cells are compared with their own Equals and GetHashCode, so boxed values of different
		// types never match (Int32 5 and Int64 5 are distinct); all DBNull cells count as one
		// value.
		var values = new HashSet<object>();
		// Rows are collected first and removed after the loop, because removing rows while
		// enumerating the collection would invalidate the enumerator.
		var remove = new List<DataRow>();
		foreach (DataRow row in table.Rows)
		{
			var value = row[columnIndex];
			// The first row with a value is kept; every later row with the same value is removed,
			// so the original order decides which row survives.
			if (values.Contains(value))
			{
				remove.Add(row);
			}
			else
			{
				values.Add(value);
			}
		}

		foreach (var row in remove)
		{
			table.Rows.Remove(row);
		}
	}
}
