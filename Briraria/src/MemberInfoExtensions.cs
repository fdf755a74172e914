using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Briraria.Diagnostics;

namespace Briraria;

/// <summary>
/// Provides extension methods for objects that inherit <see cref="MemberInfo"/>.
/// </summary>
[ExcludeFromCodeCoverage]
public static class MemberInfoExtensions
{
	/// <summary>
	/// Gets the custom attribute of a specified member.
	/// </summary>
	/// <typeparam name="TAttribute">The type of attribute to search for.</typeparam>
	/// <param name="member">The member to get the attribute of.</param>
	/// <param name="inherit">True, to search the member's inheritance chain to find the attributes; otherwise, false. This parameter is ignored for properties and events.</param>
	/// <returns>The custom attribute of a specified member, or null if the attribute does not exist.</returns>
	/// <exception cref="ArgumentNullException"><paramref name="member"/> is null</exception>
	public static TAttribute? GetAttribute<TAttribute>(this MemberInfo member, bool inherit = true)
		where TAttribute : Attribute
	{
		Assert.NotNull(member);

		// Only the first attribute found is returned, so with AllowMultiple attributes the rest
		// are ignored and the order is what reflection returns.
		return member.GetCustomAttributes(typeof(TAttribute), inherit)
			.Cast<TAttribute>()
			.FirstOrDefault();
	}

	/// <summary>
	/// Checks if the member has a custom attribute.
	/// </summary>
	/// <typeparam name="TAttribute">The type of attribute to search for.</typeparam>
	/// <param name="member">The member to check.</param>
	/// <param name="inherit">True, to search the member's inheritance chain to find the attributes; otherwise, false. This parameter is ignored for properties and events.</param>
	/// <returns>True, if the member has the attribute <typeparamref name="TAttribute"/>, otherwise false.</returns>
	/// <exception cref="ArgumentNullException"><paramref name="member"/> is null</exception>
	public static bool HasAttribute<TAttribute>(this MemberInfo member, bool inherit = true)
		where TAttribute : Attribute
	{
		// A null member fails the NotNull assert in GetAttribute, which is the source of the
		// ArgumentNullException the docs mention.
		return member.GetAttribute<TAttribute>(inherit) is not null;
	}

	/// <summary>
	/// Reades the <see cref="DescriptionAttribute"/> attribute and returns the description.
	/// </summary>
	/// <param name="member">The member to get the description of.</param>
	/// <returns>Returns the description of the specified member or null if no <see cref="DescriptionAttribute"/> is found.</returns>
	/// <exception cref="ArgumentNullException"><paramref name="member"/> is null</exception>
	public static string? Description(this MemberInfo member)
	{
		// Inherited attributes are not searched, so a description on an overridden base member is
		// not found.
		return member.GetAttribute<DescriptionAttribute>(false)
			?.Description;
	}

	/// <summary>
	/// Reades the <see cref="DisplayAttribute"/> attribute and returns the order.
	/// </summary>
	/// <param name="member">The member to get the order of.</param>
	/// <returns>Returns the order of the specified member or null if no <see cref="DisplayAttribute"/> is found.</returns>
	/// <exception cref="ArgumentNullException"><paramref name="member"/> is null</exception>
	public static int? DisplayOrder(this MemberInfo member)
	{
		// GetOrder returns null when the DisplayAttribute is present but its Order was never set,
		// so null does not prove the attribute is missing.
		return member.GetAttribute<DisplayAttribute>(false)
			?.GetOrder();
	}

	/// <summary>
	/// Reades the <see cref="DisplayAttribute"/> attribute and returns the short name.
	/// </summary>
	/// <param name="member">The member to get the short name of.</param>
	/// <returns>Returns the short name of the specified member or null if no <see cref="DisplayAttribute"/> is found.</returns>
	/// <exception cref="ArgumentNullException"><paramref name="member"/> is null</exception>
	public static string? DisplayShortName(this MemberInfo member)
	{
		// GetShortName falls back to the Name when no ShortName is set, and may return a localized
		// string when a ResourceType is set.
		return member.GetAttribute<DisplayAttribute>(false)
			?.GetShortName();
	}

	/// <summary>
	/// Reades the <see cref="EnumDisplayNameAttribute"/> attribute and returns the display name.
	/// </summary>
	/// <param name="member">The member to get the display name of.</param>
	/// <returns>Returns the display name of the specified member or null if no <see cref="EnumDisplayNameAttribute"/> is found.</returns>
	/// <exception cref="ArgumentNullException"><paramref name="member"/> is null</exception>
	public static string? DisplayName(this MemberInfo member)
	{
		// Only EnumDisplayNameAttribute is read; a DisplayAttribute or DisplayNameAttribute on the
		// member is ignored.
		return member.GetAttribute<EnumDisplayNameAttribute>(false)
			?.DisplayName;
	}
}
