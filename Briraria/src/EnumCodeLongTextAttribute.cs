using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;

namespace Briraria;

/// <summary>
/// Sets a value and a text for an <see cref="Enum"/> value.
/// </summary>
[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
public sealed class EnumCodeLongTextAttribute : DisplayNameAttribute
{
	private static readonly ConcurrentDictionary<Type, Dictionary<string, object>> DictionaryCache = new();

	/// <summary>
	/// A code used in the database and in webservice calls.
	/// </summary>
	public string Code { get; }

	/// <summary>
	/// A description of the enumeration value.
	/// </summary>
	public string LongText { get; }

	public EnumCodeLongTextAttribute(string code, string longText) : base(code + " - " + longText)
	{
		Code = code;
		LongText = longText;
	}


	/// <summary>
	/// Attempts to find the <typeparamref name="TEnum"/> type matching the string passed by <paramref name="code"/> and returns <see langword="true"/>, otherwise returns <see langword="false"/>.
	/// </summary>
	public static bool TryParseCode<TEnum>(string code, out TEnum result) where TEnum : struct, System.Enum
	{
		// Null is mapped to a marker key so that a field whose attribute has a null Code can still
		// be found.
		code ??= "#NULL#";

		if (DictionaryCache.TryGetValue(typeof(TEnum), out var existingCachedDictionaryForEnum))
		{
			if (existingCachedDictionaryForEnum.TryGetValue(code, out var enumValue))
			{
				result = (TEnum)enumValue;
				return true;
			}
			result = default;
			return false;
		}
		else
		{
			// The lookup is built once per enum type and cached; later calls only read it.
			var newCachedDictionaryForEnum = new Dictionary<string, object>();

			foreach (var value in Enum<TEnum>.GetValues())
			{
				var attribute = ReflectionHelper.GetAttributeOnEnum<EnumCodeLongTextAttribute>(value);
				if (attribute != null)
				{
					// Dictionary.Add throws when two fields share a code, so codes must be unique
					// per enum.
					newCachedDictionaryForEnum.Add(attribute.Code ?? "#NULL#", value);
				}
			}

			// Concurrent first calls may each build a table; whichever is stored last wins, and
			// the tables are equal.
			DictionaryCache.AddOrUpdate(typeof(TEnum), newCachedDictionaryForEnum,
				(_, __) => newCachedDictionaryForEnum);
		}

		// The retry now finds the cached entry, so recursion ends after one level.
		return TryParseCode(code, out result);
	}

	/// <summary>
	/// Versucht den Enum-Code in ein Enum zu parsen.
	/// </summary>
	/// <param name="code">Der zu parsende Code</param>
	/// <typeparam name="TEnum">Der Enum-Typ, auf den geparsed wird.</typeparam>
	/// <returns>Das resultierende Enum.</returns>
	/// <exception cref="ArgumentException">Wenn der Code nicht in einen Wert des Enums geparsed werden kann.</exception>
	public static TEnum ParseCode<TEnum>(string code) where TEnum : struct, System.Enum
	{
		if (TryParseCode(code, out TEnum enumValue))
		{
			return enumValue;
		}
		else
		{
			throw new ArgumentException(
				$"Der Code '{code}' konnte nicht in einen Enum-Wert vom Enum-Typ '{typeof(TEnum)}' geparsed werden.");
		}
	}

	/// <summary>
	/// Gibt den Code für das enthaltene Attribut des enthaltenen Enum-Wertes zurück.
	/// </summary>
	public static string GetCode<TEnum>(TEnum enumValue) where TEnum : struct, System.Enum
	{
		var attribute = Enum<TEnum>.GetAttribute<EnumCodeLongTextAttribute>(enumValue);
		VerifyHasAttribute(enumValue, attribute);
		return attribute.Code;
	}

	/// <summary>
	/// Gibt den Code für das enthaltene Attribut des enthaltenen Enum-Wertes zurück.
	/// </summary>
	public static string GetCode<TEnum>(TEnum enumValue, string defaultValue) where TEnum : struct, System.Enum
	{
		var attribute = Enum<TEnum>.GetAttribute<EnumCodeLongTextAttribute>(enumValue);
		return attribute == null ? defaultValue : attribute.Code;
	}

	/// <summary>
	/// Gibt den Langtext für das enthaltene Attribut des enthaltenen Enum-Wertes zurück.
	/// </summary>
	public static string GetLongText<TEnum>(TEnum enumValue) where TEnum : struct, System.Enum
	{
		var attribute = Enum<TEnum>.GetAttribute<EnumCodeLongTextAttribute>(enumValue);
		VerifyHasAttribute(enumValue, attribute);
		return attribute.LongText;
	}

	public static (string Code, string LongText) GetOrDefault<TEnum>(TEnum enumValue) where TEnum : struct, System.Enum
	{
		var attribute = Enum<TEnum>.GetAttribute<EnumCodeLongTextAttribute>(enumValue);
		// Values without the attribute give a pair of nulls rather than an exception.
		return attribute is null ? default : (attribute.Code, attribute.LongText);
	}

	public static IEnumerable<(string Code, string LongText)> GetCodesAndValues<TEnum>()
		where TEnum : struct, System.Enum
	{
		foreach (var value in System.Enum.GetValues(typeof(TEnum)))
		{
			yield return GetOrDefault((TEnum)value);
		}
	}

	/// <summary>
	/// NotNull tells the compiler the attribute is non-null after the method returns, since it
	/// throws otherwise.
	/// </summary>
	private static void VerifyHasAttribute<TEnum>(TEnum enumValue, [NotNull] EnumCodeLongTextAttribute? attribute)
		where TEnum : System.Enum
	{
		if (attribute == null)
		{
			throw new ArgumentException(
				$"Der Enum-Wert {enumValue} des Enum-Types {typeof(TEnum)} besitzt kein {nameof(EnumCodeLongTextAttribute)}.",
				nameof(enumValue));
		}
	}
}
