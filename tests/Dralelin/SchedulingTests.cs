/*
 * Pins the expected results of the scheduler's next-run calculation, the roster time conversion
 * and the bulk-run billing period helpers. Each test builds its inputs inline and asserts the
 * exact DateTime, string or enum the helpers return, with no state shared between tests. Only the
 * time of day of the year-2000 Start, Stop and start-time values matters to the expected results.
 */
using Dralelin.DataTransferObjects.Modules.Scheduler;
using Dralelin.Desktop.Modules.WlDienstplan.Helper;
using Dralelin.Modules.Massenlaeufe;
using Dralelin.Modules.Scheduler;
using Xunit;

namespace Tests.Dralelin;

public class SchedulingTests
{
    [Fact]
    public void CyclicTimeRunsFromStartOnIntervalBoundariesUntilStop()
    {
        var day = new DateTime(2026, 5, 10);
        var time = new SchedulerTime
        {
            IntervallType = SchedulerIntervallType.Cyclic,
            Start = new DateTime(2000, 1, 1, 4, 0, 0),
            Stop = new DateTime(2000, 1, 1, 22, 0, 0),
            Cyclic = 30,
        };

        // Before Start the next call is Start itself, and a time exactly on a boundary returns
        // that same time, so the calculation is inclusive.
        Assert.Equal(day.AddHours(4), time.NextCall(day.AddHours(3)));
        Assert.Equal(day.AddHours(4), time.NextCall(day.AddHours(4)));
        // Boundaries are counted from Start in Cyclic-minute steps: 10:10:45 lies between the
        // 10:00 and 10:30 boundaries, so the next call is 10:30.
        Assert.Equal(day.AddHours(10).AddMinutes(30), time.NextCall(day.AddHours(10).AddMinutes(10).AddSeconds(45)));
        Assert.Equal(day.AddHours(10).AddMinutes(30), time.NextCall(day.AddHours(10).AddMinutes(30)));
        // Once Stop has passed, the next call moves to Start on the following day.
        Assert.Equal(day.AddDays(1).AddHours(4), time.NextCall(day.AddHours(22).AddMinutes(1)));

        time.Cyclic = 0;
        // A zero interval is expected to produce no further runs that day, only tomorrow's Start.
        Assert.Equal(day.AddDays(1).AddHours(4), time.NextCall(day.AddHours(5)));
    }

    [Fact]
    public void CyclicTimeWhoseNextBoundaryFallsAfterStopRunsAtTomorrowsStart()
    {
        var day = new DateTime(2026, 5, 10);
        var time = new SchedulerTime
        {
            IntervallType = SchedulerIntervallType.Cyclic,
            Start = new DateTime(2000, 1, 1, 4, 0, 0),
            Stop = new DateTime(2000, 1, 1, 22, 0, 0),
            Cyclic = 100,
        };

        // With 100-minute steps from 04:00, 21:50 is 1070 minutes in, so the next boundary is at
        // 1100 minutes (22:20). That is after Stop, so the run falls to tomorrow at 04:00.
        Assert.Equal(day.AddDays(1).AddHours(4), time.NextCall(day.AddHours(21).AddMinutes(50)));
    }

    [Fact]
    public void RosterTimeOnTheNextDayUnderTenHoursAfterTheDutyReadsBackAsTheSameTime()
    {
        var duty = new DateTime(2026, 5, 10, 18, 0, 0);

        // 03:30 on the next day is 9 hours 30 minutes after the 18:00 duty, giving "0930".
        var hastusTime = HastusTimeHelper.ConvertDatesToHastusTime(duty, new DateTime(2026, 5, 11, 3, 30, 0));

        Assert.Equal("0930", hastusTime);
        // Parsing with the same duty as reference must add the hours back onto the duty rather
        // than reading them as a clock time.
        Assert.Equal(duty.AddHours(9).AddMinutes(30), HastusTimeHelper.ParseHastusZeit(hastusTime, duty));
    }

    [Fact]
    public void DayOfMonthTimeRunsOnThatDayClampedToTheMonthEnd()
    {
        var month = new DateTime(2031, 4, 1);
        var slot = month.AddDays(9).AddHours(6).AddMinutes(30);
        var time = new SchedulerTime
        {
            IntervallType = SchedulerIntervallType.DayOfMonth,
            DayOfMonth = 10,
            DayOfMonthStartTime = new DateTime(2000, 1, 1, 6, 30, 0),
        };

        // From the first of April, day 10 at 06:30 gives 2031-04-10 06:30. The same slot passed in
        // returns itself, and a date after it rolls to the next month.
        Assert.Equal(slot, time.NextCall(month));
        Assert.Equal(slot, time.NextCall(slot));
        Assert.Equal(slot.AddMonths(1), time.NextCall(month.AddDays(20)));

        time.DayOfMonth = 31;
        // Day 31 is clamped to April's last day, the 30th.
        Assert.Equal(new DateTime(2031, 4, 30, 6, 30, 0), time.NextCall(month));
        time.DayOfMonth = 0;
        // Day zero must raise exactly System.Exception, since Assert.Throws does not accept
        // subclasses.
        Assert.Throws<Exception>(() => time.NextCall(month));
    }

    [Fact]
    public void BillingPeriodsEndOnTheCutOffDayAndAdjoin()
    {
        // With a cut-off of 15 and monthly periods, a run on 20 March yields a current period
        // ending 15 March at 23:59:59.
        var march = MassenlaufBezugZeitraumHelper.GetAbrechnungsZeitraum(MassenlaufBezug.AktuellesIntervall, MassenlaufZeitraum.Monat, 15, new DateTime(2024, 3, 20));
        var february = MassenlaufBezugZeitraumHelper.GetAbrechnungsZeitraum(MassenlaufBezug.AktuellesIntervall, MassenlaufZeitraum.Monat, 15, new DateTime(2024, 2, 1));
        Assert.Equal(new DateTime(2024, 3, 15, 23, 59, 59), march.To);
        // February's period must end one second before March's begins, so consecutive periods
        // leave no gap.
        Assert.Equal(march.From, february.To.AddSeconds(1));

        var quartal = MassenlaufBezugZeitraumHelper.GetAbrechnungsZeitraum(MassenlaufBezug.Rueckwirkend, MassenlaufZeitraum.Quartal, 31, new DateTime(2024, 3, 20));
        // The cut-off of 31 is clamped per month: to 30 in November and to 29 in leap-year
        // February.
        Assert.Equal(new DateTime(2023, 11, 30), quartal.From);
        Assert.Equal(new DateTime(2024, 2, 29, 23, 59, 59), quartal.To);
        var jahr = MassenlaufBezugZeitraumHelper.GetAbrechnungsZeitraum(MassenlaufBezug.NaechstesIntervall, MassenlaufZeitraum.Jahr, 10, new DateTime(2024, 12, 5));
        Assert.Equal(new DateTime(2024, 1, 11), jahr.From);
        Assert.Equal(new DateTime(2025, 1, 10, 23, 59, 59), jahr.To);

        // Day 30 in non-leap February 2023 clamps to the 28th.
        Assert.Equal(new DateTime(2023, 2, 28, 23, 59, 59), MassenlaufBezugZeitraumHelper.GetStichtagDate(MassenlaufBezug.Rueckwirkend, 30, new DateTime(2023, 3, 15)));
        // A reference date before the comparison date yields NaechstesIntervall, the reverse
        // yields Rueckwirkend, and dates further apart yield None.
        Assert.Equal(MassenlaufBezug.NaechstesIntervall, MassenlaufBezugZeitraumHelper.GetMassenlaufBezug(new DateTime(2023, 12, 31), new DateTime(2024, 1, 1)));
        Assert.Equal(MassenlaufBezug.Rueckwirkend, MassenlaufBezugZeitraumHelper.GetMassenlaufBezug(new DateTime(2024, 1, 1), new DateTime(2023, 12, 31)));
        Assert.Equal(MassenlaufBezug.None, MassenlaufBezugZeitraumHelper.GetMassenlaufBezug(new DateTime(2024, 1, 15), new DateTime(2024, 3, 1)));
    }
}
