using System;
using System.Globalization;
using System.Linq;

namespace Dralelin.Desktop.Modules.WlDienstplan.Helper
{
    /// <summary>
    /// Converts between calendar times and roster times written as hhmm relative to a duty day,
    /// with a leading minus for the previous day and hours above 23 for the next.
    /// </summary>
    public static class HastusTimeHelper
    {
        /// <summary>
        /// Hastus Zeit im Format x hhmm sekunden müssen beachtet werden
        /// </summary>
        public static DateTime? ParseHastusZeit(string hastusTime, DateTime? date)
        {
            // Null is returned for empty input, missing date, or any digit count other than four.
            DateTime? result = null;

            if (!string.IsNullOrEmpty(hastusTime) && date is not null)
            {
                var subtractDay = false;

                // A leading minus marks a time on the day before the duty date.
                if (hastusTime.StartsWith("-", StringComparison.OrdinalIgnoreCase))
                {
                    subtractDay = true;
                }

                // Keeps only digits, so separators like "-04:30" become "0430".
                hastusTime = new string(hastusTime.Where(x => char.IsDigit(x)).ToArray());

                // A previous-day time with hours above 23 is rejected; without minus any hour
                // passes on.
                if (string.IsNullOrEmpty(hastusTime) || hastusTime.Length <= 1 || int.Parse(hastusTime.Substring(0, 2), CultureInfo.CurrentCulture) <= 23 || !subtractDay)
                {
                    if (hastusTime.Length == 4)
                    {
                        // Hours above 23 roll into the next day through TimeSpan; "2530" is 1 day
                        // 1:30 added to the date.
                        var timeSpan = new TimeSpan(int.Parse(hastusTime.Substring(0, 2), CultureInfo.CurrentCulture), int.Parse(hastusTime.Substring(2, 2), CultureInfo.CurrentCulture), 0);

                        result = date;

                        if (subtractDay)
                        {
                            result = result.Value.AddDays(-1);
                        }

                        result = result.Value.Add(timeSpan);
                    }
                }
            }

            return result;
        }

        public static String ConvertDatesToHastusTime(DateTime dienstDate, DateTime startOrEndDate)
        {
            // Since the the Hastus time represents the Hastus service-day (24h) starting with the day the service is scheduled (eg. service for day 1 often start at a time after midnight on day 2 instead of 24h:00 on day 1)
            // we can not substract the time directly but we have to deal with the starting day of the service:
            string hastusTime;
            // Time on the day before the duty date: written as minus plus clock time, e.g. 23:15
            // gives "-2315".
            if (dienstDate.Date > startOrEndDate.Date)
            {
                var vortag = startOrEndDate.TimeOfDay;
                hastusTime = "-" + vortag.ToString("hhmm", CultureInfo.CurrentCulture);
            }
            else if (dienstDate.Date < startOrEndDate.Date)
            {
                // Later days are written as hours since the duty date; 1:30 on the next day from
                // midnight gives "2530". dienstDate's own time of day is subtracted too.
                var differenz = startOrEndDate - dienstDate;
                hastusTime = ((int)differenz.TotalHours).ToString() + differenz.Minutes.ToString("00", CultureInfo.CurrentCulture);
                // A three-digit result is padded at the front, so "930" becomes "0930".
                if (hastusTime.Length == 3)
                    hastusTime = "0" + hastusTime;
            }
            else
            {
                // Same day: plain clock time as hhmm.
                hastusTime = startOrEndDate.TimeOfDay.ToString("hhmm", CultureInfo.CurrentCulture);
            }

            return hastusTime;
        }
    }
}
