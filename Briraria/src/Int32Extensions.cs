using System.Diagnostics.CodeAnalysis;
using Briraria.Diagnostics;

namespace Briraria;

/// <summary>
/// Provides extension methods for the <see cref="int"/> class.
/// </summary>
[ExcludeFromCodeCoverage]
public static class Int32Extensions
{
	/// <summary>
	/// Calls the <paramref name="action"/> for the count of the <paramref name="times"/> parameter.
	/// </summary>
	/// <param name="times">The number of times to repeat the action.</param>
	/// <param name="action">The action to repeat.</param>
	/// <exception cref="ArgumentOutOfRangeException"><paramref name="times"/> is less than zero.</exception>
	/// <exception cref="ArgumentNullException"><paramref name="action"/> is null.</exception>
	public static void Times(this int times, Action action)
	{
		// Zero runs the action no times; a negative count is rejected instead of being treated as
		// zero.
		Assert.That(times >= 0, "times must be greate or equal 0");
		Assert.NotNull(action);

		for (var i = 0; i < times; i++)
		{
			action();
		}
	}
}
