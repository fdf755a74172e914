/*
 * Holds a calendar difference as separate year, month and day counts without normalising them, so
 * 0 years and 12 months differs from 1 year and 0 months; equality and hashing use all three
 * counts.
 */
using System;

namespace Briraria
{
    public struct DateSpan : IEquatable<DateSpan>
    {
        public int Years { get; }
        public int Months { get; }
        public int Days { get; }

        /// <summary>
        /// No range check: negative or oversized counts are stored as given.
        /// </summary>
        public DateSpan(int years, int months, int days)
        {
            this.Years = years;
            this.Months = months;
            this.Days = days;
        }

        public override bool Equals(object? obj)
        {
            if (obj is DateSpan)
            {
                var span = (DateSpan)obj;
                return this.Equals(span);
            }

            return false;
        }

        public bool Equals(DateSpan other)
        {
            return this.Years == other.Years &&
                   this.Months == other.Months &&
                   this.Days == other.Days;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(this.Years, this.Months, this.Days);
        }

        public static bool operator ==(DateSpan span1, DateSpan span2)
        {
            return span1.Equals(span2);
        }

        public static bool operator !=(DateSpan span1, DateSpan span2)
        {
            // Defined through == so the two operators cannot disagree.
            return !(span1 == span2);
        }
    }
}
