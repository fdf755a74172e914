using System.Data;
using Briraria.Diagnostics;

namespace Briraria;

/// <summary>
/// Additional functionality for <see cref="System.Data.DataRow"/>.
/// </summary>
public static class DataRowExtensions
{
	private static readonly ILog Log = LogManager.GetLog(typeof(DataRowExtensions));

	/// <summary>
	/// Gets the value in the given column. If the value is <see langword="null"/>, in case of reference types this returns null, 
	/// in case of value types this yield the default minimum value (e.g. 0 for ints, false for bools). 
	/// </summary>
	public static T? GetValueOrDefault<T>(this System.Data.DataRow row, string columnName)
	{
		Assert.NotNull(row, "row");
		// DataRow stores database null as DBNull, which IsNull detects; a direct cast of DBNull
		// would fail.
		if (row.IsNull(columnName))
		{
			return default(T);
		}
		// Nullable value types do not unbox from DBNull, which is why the null test must come
		// first.
		return row.GetValue<T>(columnName);
	}

	/// <summary>
	/// Gets the value in the given column. If the value is <see langword="null"/>, returns <paramref name="defaultValue"/>. 
	/// </summary>
	public static T GetValueOrDefault<T>(this System.Data.DataRow row, string columnName, T defaultValue)
	{
		Assert.NotNull(row, "row");
		if (row.IsNull(columnName))
		{
			return defaultValue;
		}
		return row.GetValue<T>(columnName);
	}

	public static string? GetStringOrDefault(this System.Data.DataRow row, string columnName, string? defaultValue = null)
	{
		Assert.NotNull(row, "row");
		if (row.IsNull(columnName))
		{
			return defaultValue;
		}
		// Any column type is turned into text with ToString, so numbers use the current culture.
		return row[columnName].ToString();
	}

	/// <summary>
	/// Gets the value in the given column. This will fail if the value is <see langword="null"/> in the database. 
	/// </summary>
	public static T GetValue<T>(this System.Data.DataRow row, string columnName)
	{
		Assert.NotNull(row, "row");
		object obj = row[columnName];
		try
		{
			// An unboxing cast needs the exact stored type: an int column read as long throws
			// here.
			return (T)obj;
		}
		catch (InvalidCastException ex)
		{
			var casterror = $"GetValue of Column '{columnName}': Couldn't cast object of type '{obj?.GetType()}' to type '{typeof(T)}'.";
			// The failure is logged and rethrown with the column name and both types, keeping the
			// original as inner exception.
			Log.Error(ex, casterror);
			throw new InvalidCastException(casterror, ex);
		}
	}

	/// <summary>
	/// Gets the value in the given column. This will fail if the value is <see langword="null"/> in the database. 
	/// </summary>
	public static T GetValue<T>(this System.Data.DataRow row, int columnIndex)
	{
		Assert.NotNull(row, "row");
		object obj = row[columnIndex];
		try
		{
			return (T)obj;
		}
		catch (InvalidCastException ex)
		{
			var casterror = $"GetValue of Column '{columnIndex}': Couldn't cast object of type '{obj?.GetType()}' to type '{typeof(T)}'.";
			Log.Error(ex, casterror);
			throw new InvalidCastException(casterror, ex);
		}
	}

	/// <summary>
	/// Gets the value in the given column. If the value is <see langword="null"/>, in case of reference types this returns null,
	/// in case of value types this yields the default minimum value (e.g. 0 for ints, false for bools). 
	/// </summary>
	public static T? GetValueOrDefault<T>(this System.Data.DataRow row, int columnIndex)
	{
		Assert.NotNull(row, "row");
		if (row.IsNull(columnIndex))
		{
			return default(T);
		}
		return row.GetValue<T>(columnIndex);
	}

	/// <summary>
	/// Gets the value in the given column. If the value is <see langword="null"/>, returns <paramref name="defaultValue"/>. 
	/// </summary>
	public static T GetValueOrDefault<T>(this System.Data.DataRow row, int columnIndex, T defaultValue)
	{
		Assert.NotNull(row, "row");
		if (row.IsNull(columnIndex))
		{
			return defaultValue;
		}
		return row.GetValue<T>(columnIndex);
	}

	/// <summary>
	/// Parses the code in the given column into an enum value via <see cref="EnumCodeLongTextAttribute"/>.
	/// </summary>
	public static TEnum GetEnumFromCode<TEnum>(this System.Data.DataRow row, string columnName) where TEnum : struct, System.Enum
	{
		// A database null makes the cast to string fail before any code lookup is done.
		return Enum<TEnum>.ParseCode(row.GetValue<string>(columnName));
	}

	public static TEnum? GetEnumOrNullFromCode<TEnum>(this System.Data.DataRow row, string columnName) where TEnum : struct, System.Enum
	{
		var code = row.GetValueOrDefault<string>(columnName);
		// Only database null gives null; an unknown code still throws from ParseCode.
		if (code is null)
		{
			return default;
		}

		return Enum<TEnum>.ParseCode(code);
	}

	public static TEnum GetEnumOrDefaultFromCode<TEnum>(this System.Data.DataRow row, string columnName, TEnum defaultValue) where TEnum : struct, System.Enum
	{
		var code = row.GetValueOrDefault<string>(columnName);
		if (code is null)
		{
			return defaultValue;
		}

		return Enum<TEnum>.ParseCode(code);
	}
}
