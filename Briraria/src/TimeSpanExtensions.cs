using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Briraria;

/// <summary>
/// Provides extensions methods for the <see cref="TimeSpan"/> structure.
/// </summary>
[ExcludeFromCodeCoverage]
public static class TimeSpanExtensions
{
	/// <summary>
	/// Converts the value of the current object to a user friendly string that represents the remaining time.
	/// </summary>
	/// <returns>Returns a user friendly representation of the remaining time.</returns>
	public static string ToNiceString(this TimeSpan timeSpan)
	{
		var cultureInfo = CultureInfo.CurrentCulture;
		// TotalDays counts the fractional part too; 1 day 23 hours is still under 2 and takes the
		// singular form.
		if (timeSpan.TotalDays >= 2.0)
		{
			return String.Format(cultureInfo, "{0}Tage, {1:D2}:{2:D2}:{3:D2}", timeSpan.Days, timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
		}

		if (timeSpan.TotalDays >= 1.0)
		{
			return String.Format(cultureInfo, "{0}Tag, {1:D2}:{2:D2}:{3:D2}", timeSpan.Days, timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
		}

		if (timeSpan.TotalHours >= 1.0)
		{
			return String.Format(cultureInfo, "{0:D2}:{1:D2}:{2:D2}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
		}

		// Below one hour only minutes and seconds are shown, and the sign of a negative span is
		// lost in the formatting.
		return String.Format(cultureInfo, "{0:D2}:{1:D2}", timeSpan.Minutes, timeSpan.Seconds);
	}
}
