using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using Briraria.Diagnostics;

namespace Briraria;

/// <summary>
/// Additional functionality for <see cref="Enum"/> 
/// </summary>
public static class Enum<TEnum> where TEnum : struct, System.Enum
{
	/// <summary>
	/// Returns the underlying type of this enum
	/// </summary>
	public static Type UnderlyingType => Enum.GetUnderlyingType(typeof(TEnum));

	/// <summary>
	/// Returns true when the enum of the given type is flagged with the flags attribute.</summary>
	public static bool IsFlags => typeof(TEnum).GetTypeInfo().IsDefined(typeof(FlagsAttribute), false);

	/// <summary>
	/// Checks if the given value is one of the enum that is defined.
	/// </summary>
	public static bool IsDefined(TEnum value)
	{
		return Enum.IsDefined(typeof(TEnum), value);
	}

	public static void AddFlag(ref TEnum appendTo, TEnum toAppend)
	{
		// The Int32 conversion throws for values of long or ulong enums beyond Int32, so these
		// flag helpers suit only enums whose values fit in an int.
		var appendToInt = Convert.ToInt32(appendTo, CultureInfo.InvariantCulture);
		var toAppendInt = Convert.ToInt32(toAppend, CultureInfo.InvariantCulture);
		appendTo = (TEnum)Enum.ToObject(typeof(TEnum), toAppendInt | appendToInt);
	}

	/// <summary>
	/// When an flagged enum contains all given enums this returns true
	/// </summary>
	public static bool HasFlag(TEnum toCheck, TEnum checkAgainst)
	{
		var checkAgainstInt = Convert.ToInt32(checkAgainst, CultureInfo.InvariantCulture);
		var toCheckInt = Convert.ToInt32(toCheck, CultureInfo.InvariantCulture);
		// Every bit of checkAgainst must be set in toCheck; a zero checkAgainst therefore always
		// matches.
		var combinedInt = checkAgainstInt & toCheckInt;
		return combinedInt == checkAgainstInt;
	}

	public static IEnumerable<TEnum> GetFlags(TEnum flags)
	{
		List<TEnum> list = new();

		foreach (TEnum item in GetValues())
		{
			// Zero members are skipped because HasFlag would report them as set in any value.
			if (Convert.ToInt32(item, CultureInfo.InvariantCulture) == 0)
			{
				continue;
			}

			if (HasFlag(flags, item))
			{
				list.Add(item);
			}
		}

		return list;
	}

	/// <summary>
	/// Returns all defined values of this enum.
	/// </summary>
	public static IEnumerable<TEnum> GetValues()
	{
		return Enum.GetValues(typeof(TEnum)).Cast<TEnum>();
	}

	/// <summary>
	/// Fast direct parsing for an enum
	/// </summary>
	public static TEnum Parse(string value)
	{
		// Case-insensitive; Enum.Parse also accepts numeric strings and comma lists.
		return (TEnum)Enum.Parse(typeof(TEnum), value, true);
	}

	/// <summary>
	/// Fast direct parsing for an enum with default
	/// </summary>
	public static TEnum Parse(string value, TEnum defaultValue)
	{
		if (TryParse(value, out var result))
		{
			return result;
		}
		return defaultValue;
	}

	public static TEnum ParseFlags(string str, string seperator = ",")
	{
		Assert.NotNullOrWhiteSpace(str, "str");
		Assert.NotNullOrWhiteSpace(seperator, "seperator");
		// Empty pieces are dropped, so "A,,B" gives A|B; surrounding spaces are left to
		// Enum.Parse.
		string[] parts = str.Split(new string[1] { seperator }, StringSplitOptions.RemoveEmptyEntries);
		TEnum value = default;
		foreach (string part in parts)
		{
			TEnum toAppend = Parse(part);
			AddFlag(ref value, toAppend);
		}
		return value;
	}

	/// <summary>
	/// Fast direct parsing for an enum
	/// </summary>
	public static bool TryParse(string value, out TEnum result)
	{
		try
		{
			if (value != null)
			{
				// Any parse failure is swallowed and reported as false with result set to default.
				result = (TEnum)Enum.Parse(typeof(TEnum), value, true);
				return true;
			}
		}
		catch
		{
		}

		result = default;
		return false;
	}

	public static TValue GetUnderlyingValue<TValue>(TEnum value) where TValue : struct
	{
		return (TValue)Convert.ChangeType(value, UnderlyingType, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Retrieves an attribute applied to the enum as defined in enumValue.
	/// <br/>Expresses intent not possible with extension methods
	/// </summary>
	public static TAttribute GetAttribute<TAttribute>(TEnum enumValue) where TAttribute : Attribute
	{
		return ReflectionHelper.GetAttributeOnEnum<TAttribute, TEnum>(enumValue);
	}

	/// <inheritdoc cref="EnumCodeLongTextAttribute.ParseCode{TEnum}"/>
	public static TEnum ParseCode(string code)
	{
		return EnumCodeLongTextAttribute.ParseCode<TEnum>(code);
	}

	/// <inheritdoc cref="EnumCodeLongTextAttribute.TryParseCode{TEnum}"/>
	public static TEnum? TryParseCode(string code)
	{
		return EnumCodeLongTextAttribute.TryParseCode<TEnum>(code, out TEnum result) ? result : null;
	}

	/// <inheritdoc cref="EnumCodeLongTextAttribute.GetCode{TEnum}"/>
	public static string GetCode(TEnum value)
	{
		return EnumCodeLongTextAttribute.GetCode(value);
	}

	public static T2 ParseEnum<T2>(TEnum value) where T2 : System.Enum
	{
		// Maps by member name, not by numeric value, so both enums need a member of the same name.
		if (Enum.TryParse(typeof(T2), value.ToString(), out var result))
		{
			return (T2)result;
		}
		throw new ArgumentException(
			$"Enum-Wert konnte nicht geparsed werden. Gegebener Wert: '{value}' konnte nicht in Enum [{typeof(T2).Name}: {String.Join(", ", Enum.GetNames(typeof(T2)))}] konvertiert werden.");
	}

	/// <inheritdoc cref="EnumCodeLongTextAttribute.GetLongText{TEnum}"/>
	public static string GetLongText(TEnum value)
	{
		return EnumCodeLongTextAttribute.GetLongText(value);
	}

	[Conditional("DEBUG")]
	static void AssertIsFlags()
	{
	}
}
