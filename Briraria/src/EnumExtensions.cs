using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Briraria.Diagnostics;

namespace Briraria;

/// <summary>
/// Extension methods for the <see cref="Enum"/> methods.
/// </summary>
[ExcludeFromCodeCoverage]
public static class EnumExtensions
{
	/// <summary>
	/// Gets the <see cref="DescriptionAttribute.Description"/> attribute of a enum field.
	/// </summary>
	/// <param name="value">The value to get the description of.</param>
	/// <returns>Returns the value of the <see cref="DescriptionAttribute.Description"/> attribute of the enum field or <see cref="string.Empty"/> if no such attribute was found.</returns>
	public static string GetDescription(this Enum value)
	{
		Assert.NotNull(value);

		// The name of the field is looked up, so a combined flags value or a number with no named
		// member finds no field and yields an empty string.
		var valueString = value.ToString();

		Assert.NotNull(valueString);

		var attributes = (DescriptionAttribute[]?)value.GetType()
			.GetField(valueString)
			?.GetCustomAttributes(typeof(DescriptionAttribute), false);

		if (attributes is null || attributes.Length == 0)
		{
			return string.Empty;
		}

		// If the attribute is declared more than once, only the first one found is used.
		return attributes[0].Description;
	}

	/// <summary>
	/// The <see cref="EnumDisplayNameAttribute"/> name of the value, else its member name.
	/// </summary>
	public static string GetDisplayName(this Enum value) => EnumDisplayNameAttribute.GetDisplayName(value);

	/// <inheritdoc cref="EnumCodeLongTextAttribute.GetCode{TEnum}(TEnum)"/>
	public static string GetCode<TEnum>(this TEnum value) where TEnum : struct, Enum => EnumCodeLongTextAttribute.GetCode(value);
}
