/*
 * A date range where the start, the end or both may be missing, meaning that side is open. Both
 * constructors swap the bounds when both are set and the start is later, so From is never after To
 * when both exist. FromValue, ToValue, Hours, Months, GetDifference and the day and month
 * enumerations assert that the bounds they need are present. Equality compares both nullable
 * bounds, and the text forms show "offen" for a missing side.
 */
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Runtime.CompilerServices;
using Briraria.Diagnostics;

namespace Briraria;

public partial struct OpenDateTimeRange : IEquatable<OpenDateTimeRange>
{
	private DateTime? from;

	private DateTime? to;

	[Display(Name = "Von")]
	public DateTime? From => from;

	public DateTime FromValue
	{
		get
		{
			Assert.NotNull(From, "From");
			return From.Value;
		}
	}

	[Display(Name = "Bis")]
	public DateTime? To => to;

	public DateTime ToValue
	{
		get
		{
			Assert.NotNull(To, "To");
			return To.Value;
		}
	}

	[Display(Name = "Stunden")]
	public double Hours => (ToValue - FromValue).TotalHours;

	[Display(Name = "Monate")]
	public int Months
	{
		get
		{
			Assert.NotNull(from, "from");
			Assert.NotNull(to, "to");
			int months = 1;
			DateTime value = from.Value;
			// Counts calendar months inclusively by stepping month by month until month and year
			// match the end. For 31 January to 1 March of one year, the steps are Jan, Feb and
			// Mar, so the result is 3. AddMonths clamps the day, but only month and year are
			// compared, so clamping does not matter. The loop ends because the constructor
			// guarantees the start is not after the end.
			while (value.Month != ToValue.Month || value.Year != ToValue.Year)
			{
				months++;
				value = value.AddMonths(1);
			}
			return months;
		}
	}

	public static OpenDateTimeRange GetQuarterAt(DateTime date)
	{
		// The DateTimeRange result converts through the implicit operator defined below.
		return DateTimeRange.GetQuarterAt(date);
	}

	/// <summary>
	/// Calculate the difference between <see cref="From"/> and <see cref="To"/>
	/// </summary>
	public DateSpan GetDifference()
	{
		DateTimeRange range = new DateTimeRange(FromValue, ToValue);
		return range.GetDifference();
	}

	public OpenDateTimeRange(DateTime? from, DateTime? to)
	{
		// A swap happens only when both bounds exist, because an open side has nothing to compare.
		if (from.HasValue && to.HasValue && from > to)
		{
			DateTime value = to.Value;
			to = from;
			from = value;
		}
		this.from = from;
		this.to = to;
	}

	public OpenDateTimeRange(DateTime from, DateTime to)
	{
		if (from > to)
		{
			DateTime value = to;
			to = from;
			from = value;
		}
		this.from = from;
		this.to = to;
	}

	public override string ToString()
	{
		string fromText = From?.ToString(CultureInfo.CurrentCulture);
		if (fromText == null)
		{
			fromText = "offen";
		}

		string separator = " - ";
		string toText = To?.ToString(CultureInfo.CurrentCulture);
		if (toText == null)
		{
			toText = "offen";
		}

		return fromText + separator + toText;
	}

	public string ToShortDateString()
	{
		string fromText = From?.ToShortDateString();
		if (fromText == null)
		{
			fromText = "offen";
		}

		string separator = " - ";
		string toText = To?.ToShortDateString();
		if (toText == null)
		{
			toText = "offen";
		}

		return fromText + separator + toText;
	}

	public bool Contains(DateTime date)
	{
		// A range open on both sides contains nothing. A single present bound is inclusive.
		if (!from.HasValue && !to.HasValue)
		{
			return false;
		}
		if (from.HasValue && !(from <= date))
		{
			return false;
		}
		if (to.HasValue)
		{
			return date <= to.Value;
		}
		return true;
	}

	/// <summary>
	/// Gibt die Kalendertage zurück, die im Zeitraum liegen, also vom Tag von Anfang bis zum Tag vom Ende.
	/// </summary>
	public IEnumerable<DateTime> GetIncludedDays()
	{
		// Truncating both bounds to midnight makes partial days count. For example, 10:00 on day 1
		// to 08:00 on day 3 yields three days.
		DateTime current = FromValue.Date;
		DateTime end = ToValue.Date;

		while (current <= end)
		{
			yield return current;
			current = current.AddDays(1);
		}
	}

	/// <summary>
	/// Gibt die Kalendermonate (jeweils den Ersten des Monats) zurück, die im Zeitraum liegen, also vom Monat von Anfang bis zum Monat vom Ende.
	/// </summary>
	public IEnumerable<DateTime> GetIncludedMonths()
	{
		DateTime fromMonth = FromValue;
		DateTime toMonth = ToValue;

		// Both ends are moved to the first of their month, so each yielded value is a
		// first-of-month date, including the end month.
		DateTime current = new DateTime(fromMonth.Year, fromMonth.Month, 1);
		DateTime end = new DateTime(toMonth.Year, toMonth.Month, 1);

		while (current <= end)
		{
			yield return current;
			current = current.AddMonths(1);
		}
	}

	public override bool Equals(object obj)
	{
		return obj is OpenDateTimeRange && Equals((OpenDateTimeRange)obj);
	}

	public bool Equals(OpenDateTimeRange other)
	{
		// Two missing bounds are equal. A missing bound and a present one are not. Present bounds
		// compare by DateTime value.
		DateTime? ownEnd = from;
		DateTime? otherEnd = other.from;
		if (ownEnd.HasValue == otherEnd.HasValue &&
		    (!ownEnd.HasValue || ownEnd.GetValueOrDefault() == otherEnd.GetValueOrDefault()))
		{
			ownEnd = to;
			otherEnd = other.to;
			if (ownEnd.HasValue != otherEnd.HasValue)
			{
				return false;
			}
			if (!ownEnd.HasValue)
			{
				return true;
			}
			return ownEnd.GetValueOrDefault() == otherEnd.GetValueOrDefault();
		}
		return false;
	}

	public static bool operator ==(OpenDateTimeRange first, OpenDateTimeRange second)
	{
		return first.Equals(second);
	}

	public static bool operator !=(OpenDateTimeRange first, OpenDateTimeRange second)
	{
		return !first.Equals(second);
	}

	public static OpenDateTimeRange FromDateTimeRange(DateTimeRange range)
	{
		return new OpenDateTimeRange(range.From, range.To);
	}

	public static implicit operator OpenDateTimeRange(DateTimeRange range)
	{
		return FromDateTimeRange(range);
	}

	public override int GetHashCode()
	{
		// Combines the same two fields that Equals compares, so equal ranges hash alike.
		return HashCode.Combine(from, to);
	}
}
