using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using Briraria.Diagnostics;

namespace Briraria
{
    public static class DateTimeHelper
    {
        public static bool EqualsWithinTolerance(DateTime dateA, DateTime dateB, TimeSpan tolerance)
        {
            // Duration makes the comparison symmetric, so argument order does not matter.
            return dateA.Subtract(dateB).Duration() <= tolerance;
        }

        public static DateTime GetLastDayOfMonth(DateTime date)
        {
            // Time of day is dropped, so the result is midnight on the last day, e.g. 15.02.2024
            // 14:00 gives 29.02.2024 00:00.
            var first = date.Date.WithDay(1);
            var next = first.AddMonths(1);

            return next.AddDays(-1);
        }

        /// <summary>
        /// Calculates the age fot the given birthday based on datetime now and based on the type of the clock instance given
        /// If the clock instance is the default clock type (or not given an overloaded method should be used) the current time
        /// is being used.
        /// </summary>
        /// <param name="birthday">Birthday</param>
        /// <returns>Age in years</returns>
        public static double GetAge(DateTime birthday)
        {
            return GetAge(birthday, Clock.Instance);
        }

        /// <summary>
        /// Only whole months count towards the fraction: 30 years and 6 months gives 30.5. Leftover
        /// days are ignored.
        /// </summary>
        public static double GetAge(DateTime birthday, IClock clock)
        {
            Assert.NotNull(clock, nameof(clock));

            var range = new DateTimeRange(birthday, clock.Today);
            var span = range.GetDifference();

            return span.Years + span.Months / 12.0;
        }

        /// <summary>
        /// Determine iif the optional given dateTime value is between a given range. If not range is given
        /// True is being rendered.
        /// </summary>
        /// <param name="from">Optional lower value of the range</param>
        /// <param name="to">Optional upper value of the range</param>
        /// <param name="checkDate">Optional check date. If no check date is given, false is being rendered</param>
        public static bool Between(DateTime? from, DateTime? to, DateTime? checkDate = null)
        {
            var fromV = from ?? DateTime.MinValue;
            var toV = to ?? DateTime.MaxValue;

            // Equal bounds also fail this assertion, even though an equal check date would
            // otherwise be accepted.
            Assert.That(fromV < toV, "from  must be smaller than to.");

            // Both bounds are inclusive. A null check date always yields false, even when no
            // bounds are given.
            if (checkDate != null && checkDate >= fromV && checkDate <= toV)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// German is tried first, so an ambiguous value such as "03.04.2024" is read as 3 April.
        /// </summary>
        public static bool TryParseDeAndEnCultures(string value, out DateTime result)
        {
            if (DateTime.TryParse(value, new CultureInfo("de-DE"), DateTimeStyles.None, out result))
            {
                return true;
            }

            if (DateTime.TryParse(value, new CultureInfo("en-US"), DateTimeStyles.None, out result))
            {
                return true;
            }

            if (DateTime.TryParse(value, new CultureInfo("en-GB"), DateTimeStyles.None, out result))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sets a new System time
        /// </summary>
        /// <param name="newDateTime">The DateTime which will be applied to the System time.</param>
        public static void SetSystemTime(DateTime newDateTime)
        {
            // The Win32 call takes UTC, so the caller must pass a UTC time. The fields are copied
            // one by one in native struct order.
            var systemtime = new SystemTime
            {
                wYear = (ushort)newDateTime.Year,
                wMonth = (ushort)newDateTime.Month,
                wDayOfWeek = (ushort)newDateTime.DayOfWeek,
                wDay = (ushort)newDateTime.Day,
                wHour = (ushort)newDateTime.Hour,
                wMinute = (ushort)newDateTime.Minute,
                wSecond = (ushort)newDateTime.Second,
                wMilliseconds = (ushort)newDateTime.Millisecond
            };

            if (!NativeMethods.Win32SetSystemTime(ref systemtime))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
        }

        public static int GetMaximumDaysOfMonth(DateTime inputDate)
        {
            return GetMaximumDaysOfMonth(inputDate.Year, inputDate.Month);
        }

        public static int GetMaximumDaysOfMonth(int year, int month)
        {
            if (new[] { 1, 3, 5, 7, 8, 10, 12 }.Contains(month))
            {
                return 31;
            }
            else if (month.Equals(2))
            {
                // Gregorian rule: 1900 has 28 days, 2000 and 2024 have 29. Month values outside 1
                // to 12 fall through to 30.
                if (year % 4 is not 0 || (year % 100 is 0 && year % 400 is not 0))
                {
                    return 28;
                }
                else
                {
                    return 29;
                }
            }
            else
            {
                return 30;
            }
        }
        /// <summary>
        /// Field order and types must match the native SYSTEMTIME layout, because it is passed by
        /// reference to kernel32.
        /// </summary>
        private struct SystemTime
        {
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilliseconds;
        }

        private static class NativeMethods
        {
            [DllImport("kernel32.dll", EntryPoint = "SetSystemTime", SetLastError = true)]
            public static extern bool Win32SetSystemTime(ref SystemTime st);
        }
    }
}
