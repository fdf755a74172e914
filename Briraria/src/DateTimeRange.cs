using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Briraria.Diagnostics;

namespace Briraria
{
    /// <summary>
    /// A simple data container for two <see cref="DateTime"/>s, one denoting the beginning and one denoting 
    /// the end of a time range.<br/>
    /// Does implement the <see cref="IEquatable{T}"/> interface to evaluate equality based on the two stored
    /// members.
    /// </summary>
    public struct DateTimeRange : IEquatable<DateTimeRange>, IXmlSerializable
    {
        /// <summary>
        /// Start of the time range.
        /// </summary>
        private DateTime from;

        /// <summary>
        /// End of the time range
        /// </summary>
        private DateTime to;

        /// <summary>
        /// Start of the time range.
        /// </summary>
        [Display(Name = "Von")]
        public DateTime From
        {
            get { return this.from; }
        }

        /// <summary>
        /// End of the time range.
        /// </summary>
        [Display(Name = "Bis")]
        public DateTime To
        {
            get { return this.to; }
        }

        /// <summary>
        /// How many hours between from and to.
        /// </summary>
        [Display(Name = "Stunden")]
        public double Hours
        {
            get { return (this.to - this.from).TotalHours; }
        }

        /// <summary>
        /// Counts calendar months touched, inclusive: January 31 to February 1 gives 2, and the
        /// same month gives 1.
        /// </summary>
        [Display(Name = "Monate")]
        public int Months
        {
            get
            {
                var months = 1;
                // The loop ends only when month and year match, and the constructor guarantees
                // from is not after to. AddMonths clamps the day, which does not affect the month
                // comparison.
                for (var i = this.from; i.Month != this.to.Month || i.Year != this.to.Year; i = i.AddMonths(1))
                {
                    months++;
                }
                return months;
            }
        }

        public DateTimeRange(DateTime from, DateTime to)
        {
            // Arguments are swapped so that From is never after To, and the other members can rely
            // on that.
            if (from > to)
            {
                var showTo = to;
                to = from;
                from = showTo;
            }

            this.from = from;
            this.to = to;
        }

        public static DateTimeRange GetQuarterAt(DateTime date)
        {
            var year = date.Year;
            // The month is divided as a float and rounded up, so months 1 to 3 give the first
            // quarter, 4 to 6 the second, and so on.
            var quarter = (int)Math.Ceiling(date.Month / 3f);

            DateTime start, end;

            switch (quarter)
            {
                case 1:
                    start = new DateTime(year, 1, 1, 0, 0, 0, 0);
                    // The end is the last millisecond of the quarter, so ranges for adjacent
                    // quarters do not overlap.
                    end = new DateTime(year, 3, DateTime.DaysInMonth(year, 3), 23, 59, 59, 999);
                    break;
                case 2:
                    start = new DateTime(year, 04, 1, 0, 0, 0, 0);
                    end = new DateTime(year, 6, DateTime.DaysInMonth(year, 6), 23, 59, 59, 999);
                    break;
                case 3:
                    start = new DateTime(year, 07, 1, 0, 0, 0, 0);
                    end = new DateTime(year, 9, DateTime.DaysInMonth(year, 9), 23, 59, 59, 999);
                    break;
                default:
                    start = new DateTime(year, 10, 1, 0, 0, 0, 0);
                    end = new DateTime(year, 12, DateTime.DaysInMonth(year, 12), 23, 59, 59, 999);
                    break;
            }

            return new DateTimeRange(start, end);
        }

        /// <summary>
        /// Gets the timespan between from and to.
        /// </summary>
        public DateSpan GetDifference()
        {
            int toMonth, toYear, toDays;
            var monDay = 0; //Monatstag des vergangenen Datums
            // Days per month of the start month; -1 marks February, which is resolved below by
            // leap year.
            int[] monArray = { 31, -1, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };

            monDay = 0;
            // A borrow happens when the end day is earlier than the start day: the length of the
            // start month is added to the days, and one month is carried.
            if (this.from.Day > this.to.Day)
            {
                monDay = monArray[this.from.Month - 1];
            }
            if (monDay == -1)
            {
                if (DateTime.IsLeapYear(this.from.Year))
                    monDay = 29;
                else
                    monDay = 28;
            }

            if (monDay != 0)
            {
                // For example, 31.01 to 01.03 gives 1 + 31 - 31 = 0 days, with one month borrowed.
                toDays = (this.to.Day + monDay) - this.from.Day;
                monDay = 1; // Korrekturwert für Monat
            }
            else
            {
                toDays = this.to.Day - this.from.Day;
            }
            // The same borrow is applied to the year. For example, 15.11.2023 to 10.02.2024: days
            // 10 + 30 - 15 = 25, months 2 + 12 - 12 = 2, years 0.
            if ((this.from.Month + monDay) > this.to.Month)
            {
                toMonth = ((this.to.Month + 12) - (this.from.Month + monDay));
                monDay = 1; // Korrekturwert für Jahr
            }
            else
            {
                toMonth = this.to.Month - (this.from.Month + monDay);
                monDay = 0; // Korrekturwert für Jahr
            }
            toYear = ((this.to.Year) - (this.from.Year + monDay));

            return new DateSpan(toYear, toMonth, toDays);
        }

        /// <summary>
        /// Evaluates if this <see cref="DateTimeRange"/> overlaps with the given one.
        /// </summary>
        /// <param name="other">Other <see cref="DateTimeRange"/></param>
        /// <returns>True if ranges overlap, otherwise False.</returns>
        public bool OverlapsWith(DateTimeRange other)
        {
            // Strict comparisons mean that ranges which only touch at one instant do not count as
            // overlapping.
            return this.To > other.From && other.To > this.From;
        }

        public override bool Equals(object? obj)
        {
            return obj is DateTimeRange range && this.Equals(range);
        }

        public bool Equals(DateTimeRange other)
        {
            // Compares DateTime ticks only; Kind is ignored, so a local time and a UTC time with
            // the same value are equal.
            return (this.from.Equals(other.from) && this.to.Equals(other.to));
        }

        public override string ToString()
        {
            var currentCulture = CultureInfo.CurrentCulture;
            return $"{this.from.ToString(currentCulture)} - {this.to.ToString(currentCulture)}";
        }

        public string ToShortDateString()
        {
            return $"{this.from.ToShortDateString()} - {this.to.ToShortDateString()}";
        }

        /// <summary>
        /// Both ends are inclusive.
        /// </summary>
        public bool Contains(DateTime date)
        {
            return this.from <= date && date <= this.to;
        }

        /// <summary>
        /// Returns an <see cref="IEnumerable{DateTime}"/> which contains all dates 
        /// in between from and to (including the first and last date).<br/>
        /// Timestamp is the same as it was on <see cref="From"/>.
        /// </summary>
        /// <returns>An <see cref="IEnumerable{DateTime}"/>.</returns>
        public IEnumerable<DateTime> GetIncludedDays()
        {
            // Time of day is dropped, so a range ending at 00:30 still includes that last day.
            for (var date = this.from.Date; date <= this.to.Date; date = date.AddDays(1))
            {
                yield return date;
            }
        }

        /// <summary>
        /// Returns an <see cref="IEnumerable{DateTime}"/> which contains all months
        /// in between from and to (including the first and last month) with the day 
        /// of month set to 1.
        /// </summary>
        /// <returns>An <see cref="IEnumerable{DateTime}"/>.</returns>
        public IEnumerable<DateTime> GetIncludedMonths()
        {
            // Comparing against the first of the to month makes the last month inclusive,
            // regardless of its day.
            for (var date = new DateTime(this.from.Year, this.From.Month, 1);
                date <= new DateTime(this.to.Year, this.to.Month, 1); date = date.AddMonths(1))
            {
                yield return date;
            }
        }

        /// <summary>
        /// Equality operator.
        /// </summary>
        public static bool operator ==(DateTimeRange first, DateTimeRange second)
        {
            return first.Equals(second);
        }

        /// <summary>
        /// Inequality operator.
        /// </summary>
        public static bool operator !=(DateTimeRange first, DateTimeRange second)
        {
            return !first.Equals(second);
        }

        /// <summary>
        /// IXmlSerializable expects null here.
        /// </summary>
        public XmlSchema? GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            Assert.NotNull(reader, nameof(reader));

            reader.MoveToContent();
            var fromString = reader.GetAttribute("from");
            Assert.NotNull(fromString, nameof(fromString));
            // ToBinary values preserve Kind and ticks. The constructor is bypassed here, so the
            // from-to order is not enforced on read.
            this.from = DateTime.FromBinary(long.Parse(fromString, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture));

            var toString = reader.GetAttribute("to");
            Assert.NotNull(toString, nameof(toString));
            this.to = DateTime.FromBinary(long.Parse(toString, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture));

            reader.Skip();
        }

        public void WriteXml(XmlWriter writer)
        {
            Assert.NotNull(writer, nameof(writer));

            // Both values are written as attributes of the current element, matching the reads in
            // ReadXml.
            writer.WriteAttributeString("from", this.from.ToBinary().ToString(CultureInfo.InvariantCulture));
            writer.WriteAttributeString("to", this.to.ToBinary().ToString(CultureInfo.InvariantCulture));
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(this.from, this.to);
        }
    }
}
