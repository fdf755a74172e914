namespace Briraria;

/// <summary>
/// An attribute that allows supplying a human readable display name for enums.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public sealed class EnumDisplayNameAttribute : Attribute
{
	public string DisplayName { get; }

	public EnumDisplayNameAttribute(string displayName)
	{
		// Null is refused here so GetDisplayName never returns a null name from an attribute.
		if (displayName == null)
		{
			throw new ArgumentNullException("displayName");
		}

		DisplayName = displayName;
	}

	/// <summary>
	/// Returns a display name of a given enum value. First it searches for an attribute marked with
	/// <see cref="EnumDisplayNameAttribute"/> in the enum, if not present it takes the normal name (via ToString).
	/// </summary>
	/// <param name="enumValue">The enum value. If this is null, this method returns <see langword="string.Empty"/></param>
	public static string GetDisplayName(object enumValue)
	{
		if (enumValue == null)
		{
			return String.Empty;
		}
		EnumDisplayNameAttribute? foundAttribute = ReflectionHelper.GetAttributeOnEnum<EnumDisplayNameAttribute>(enumValue);
		if (foundAttribute != null)
		{
			return foundAttribute.DisplayName;
		}
		// Without the attribute the member name is used; a value with no named member gives its
		// number.
		return enumValue.ToString() ?? string.Empty;
	}
}
