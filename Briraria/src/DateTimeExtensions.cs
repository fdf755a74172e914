using System.Diagnostics.CodeAnalysis;

namespace Briraria;

/// <summary>
/// Provides extension methods for the <see cref="DateTime"/> type.
/// </summary>
[ExcludeFromCodeCoverage]
public static class DateTimeExtensions
{
	/// <summary>
	/// Returns a new <see cref="DateTime"/> obect with the specified day.
	/// </summary>
	/// <param name="date">A <see cref="DateTime"/> structure that contains the day part to replace.</param>
	/// <param name="day">The new date.</param>
	/// <returns>A new object that has the same month, year, hour, minute and second as the <paramref name="date"/> parameter and the specified day.</returns>
	public static DateTime WithDay(this DateTime date, int day)
	{
		// Milliseconds and Kind are not carried over, so the result has zero milliseconds and
		// DateTimeKind.Unspecified. A day the month lacks (31 in April) throws
		// ArgumentOutOfRangeException.
		return new DateTime(date.Year, date.Month, day, date.Hour, date.Minute, date.Second);
	}

	/// <summary>
	/// Returns a new <see cref="DateTime"/> obect with the specified month.
	/// </summary>
	/// <param name="date">A <see cref="DateTime"/> structure that contains the month part to replace.</param>
	/// <param name="month">The new month.</param>
	/// <returns>A new object that has the same day, year, hour, minute and second as the <paramref name="date"/> parameter and the specified month.</returns>
	public static DateTime WithMonth(this DateTime date, int month)
	{
		// Changing the month keeps the day, so 31 January with month 2 throws instead of moving to
		// the end of February.
		return new DateTime(date.Year, month, date.Day, date.Hour, date.Minute, date.Second);
	}

	/// <summary>
	/// Returns a new <see cref="DateTime"/> obect with the specified year.
	/// </summary>
	/// <param name="date">A <see cref="DateTime"/> structure that contains the month part to replace.</param>
	/// <param name="year">The new year.</param>
	/// <returns>A new object that has the same day, month, hour, minute and second as the <paramref name="date"/> parameter and the specified year.</returns>
	public static DateTime WithYear(this DateTime date, int year)
	{
		// Changing the year keeps the day, so 29 February with a non-leap year throws.
		return new DateTime(year, date.Month, date.Day, date.Hour, date.Minute, date.Second);
	}

	/// <summary>
	/// Returns a new <see cref="DateTime"/> obect with the specified second.
	/// </summary>
	/// <param name="date">A <see cref="DateTime"/> structure that contains the seconds part to replace.</param>
	/// <param name="second">The new second.</param>
	/// <returns>A new object that has the same day, month, year, hour and minute as the <paramref name="date"/> parameter and the specified second.</returns>
	public static DateTime WithSecond(this DateTime date, int second)
	{
		return new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, second);
	}

	/// <summary>
	/// Returns a new <see cref="DateTime"/> obect within the specified month where the time is set to the last second on the day.
	/// </summary>
	/// <param name="date">A <see cref="DateTime"/> structure that contains the month that should contain the returned <see cref="DateTime"/>.</param>
	/// <returns>A new object that has the same day, month and year as the <paramref name="date"/> parameter and the time at the last second.</returns>
	public static DateTime AtLastSecond(this DateTime date)
	{
		// Time becomes 23:59:59 with zero milliseconds, so times between 23:59:59.001 and midnight
		// lie after the result.
		return new DateTime(date.Year, date.Month, date.Day, 23, 59, 59);
	}

	/// <summary>
	/// Returns a new <see cref="DateTime"/> obect within the specified month where the day is set to the last day of the month.
	/// </summary>
	/// <param name="date">A <see cref="DateTime"/> structure that contains the month that should contain the returned <see cref="DateTime"/>.</param>
	/// <returns>A new object that has the same month, year and time as the <paramref name="date"/> parameter and the last day of the month.</returns>
	public static DateTime AtLastDay(this DateTime date)
	{
		// Going back to day 1 first keeps AddMonths from clamping, and stepping one day back from
		// the next month gives the last day for any month length: 15 Feb 2024 becomes 1 Mar 2024
		// and then 29 Feb 2024.
		var firstDayOfMonth = date.WithDay(1);
		var firstDayOfNextMonth = firstDayOfMonth.AddMonths(1);
		return firstDayOfNextMonth.AddDays(-1);
	}

	/// <summary>
	/// Returns a new <see cref="DateTime"/> obect within the specified month where the time is set to the last second on the day.
	/// </summary>
	/// <param name="date">A <see cref="DateTime"/> structure that contains the month that should contain the returned <see cref="DateTime"/>.</param>
	/// <returns>A new object that has the same day, month and year as the <paramref name="date"/> parameter and the time at the last second.</returns>
	public static DateTime? AtLastSecond(this DateTime? date)
	{
		return date.HasValue
			? date.Value.AtLastSecond()
			: null;
	}

	/// <summary>
	/// Returns a new <see cref="DateTime"/> obect one year later where the day is set to the last day of the month and the time is the last second on the day.
	/// </summary>
	/// <param name="datum">A <see cref="DateTime"/> structure that contains the month that should contain the returned <see cref="DateTime"/>.</param>
	/// <returns>A new object that has the same month and the following year of the <paramref name="datum"/> parameter and the day and time at the last second.</returns>
	public static DateTime AddOneYearAtLastDayAndSecondOfMonth(this DateTime datum)
	{
		// AddYears clamps 29 February to 28 February, and AtLastDay then moves to the month end,
		// so the day of the input never matters. 10 Mar 2024 14:00 becomes 31 Mar 2025 23:59:59.
		return datum.AddYears(1)
			.AtLastDay()
			.AtLastSecond();
	}
}
