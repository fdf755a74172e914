using System.Diagnostics.CodeAnalysis;

namespace Briraria;

/// <summary>
/// Provides extension methods for the <see cref="float"/> type.
/// </summary>
[ExcludeFromCodeCoverage]
public static class MathExtensions
{
	/// <summary>
	/// Determines whether an object is higher or lower than a given value by tolerance value.
	/// </summary>
	/// <param name="thisValue">The single-precision floating-point value to compare.</param>
	/// <param name="value">The minimum or maximum that thisValue can be greater or lower.</param>
	/// <param name="tolerance">The absolute value by which thisValue can differ.</param>
	/// <returns>
	/// <c>true</c> if <paramref name="value"/> is lower than or equal to the value of the
	/// <paramref name="thisValue"/>  parameter plus or minus the <paramref name="tolerance"/>  value;
	/// otherwise, <c>false</c>.
	/// </returns>
	public static bool IsApproximate(this float thisValue, float value, float tolerance = 0.00001f)
	{
		// The comparison is inclusive and absolute, so 1.0f and 1.00001f count as equal under the
		// default tolerance; the same fixed tolerance is used for values of any size.
		return Math.Abs(value - thisValue) <= tolerance;
	}

	/// <summary>
	/// Determines whether an object is higher or lower than a given value by tolerance value.
	/// </summary>
	/// <param name="thisValue">The double-precision floating-point value to compare.</param>
	/// <param name="value">The minimum or maximum that thisValue can be greater or lower.</param>
	/// <param name="tolerance">The absolute value by which thisValue can differ.</param>
	/// <returns>
	/// <c>true</c> if <paramref name="value"/> is lower than or equal to the value of the
	/// <paramref name="thisValue"/>  parameter plus or minus the <paramref name="tolerance"/>  value;
	/// otherwise, <c>false</c>.
	/// </returns>
	public static bool IsApproximate(this double thisValue, double value, double tolerance = 0.00001)
	{
		// A NaN on either side always gives false, because every comparison with NaN is false.
		return Math.Abs(value - thisValue) <= tolerance;
	}

	/// <summary>
	/// Determines whether an object is higher or lower than a given value by tolerance value.
	/// </summary>
	/// <param name="thisValue">The decimal-precision floating-point value to compare.</param>
	/// <param name="value">The minimum or maximum that thisValue can be greater or lower.</param>
	/// <param name="tolerance">The absolute value by which thisValue can differ.</param>
	/// <returns>
	/// <c>true</c> if <paramref name="value"/> is lower than or equal to the value of the
	/// <paramref name="thisValue"/>  parameter plus or minus the <paramref name="tolerance"/>  value;
	/// otherwise, <c>false</c>.
	/// </returns>
	public static bool IsApproximate(this decimal thisValue, decimal value, decimal tolerance = 0.00001M)
	{
		// Decimal arithmetic is exact here, so the tolerance is compared without rounding error; a
		// large enough difference overflows and throws.
		return Math.Abs(value - thisValue) <= tolerance;
	}
}
