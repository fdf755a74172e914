using System.Diagnostics.CodeAnalysis;

namespace Briraria;

/// <summary>
/// Provides extension methods for the nullable types.
/// </summary>
[ExcludeFromCodeCoverage]
public static class NullableExtensions
{
	/// <summary>
	/// Converts the value of a nullable boolean value to an integers. <see cref="bool"/> value <c>false</c> returns 0, <c>true</c> 1
	/// and a <c>null</c> value -1.
	/// </summary>
	/// <param name="value">The value to convert to an int.</param>
	/// <returns>Returns a int representation of a nullable <see cref="bool"/> value.</returns>
	public static int ToInt(this bool? value)
	{
		// The mapping is false 0, true 1, null -1, so any negative result means no value.
		return value.HasValue
			? (value.Value ? 1 : 0)
			: -1;
	}
}
