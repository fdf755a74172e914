/*
 * Works out billing periods and cut-off dates (Stichtage) for bulk runs from a reference date,
 * which is today unless one is passed in. GetAbrechnungsZeitraum and GetStichtagDate shift that
 * date in the same way: one month back for Rueckwirkend, one month ahead for NaechstesIntervall.
 * Both then cap the cut-off day at the length of the month. GetMassenlaufBezug goes the other way
 * and classifies two dates by their year and month alone. The class is static and keeps no state
 * between calls.
 */
using Briraria;
using System;

namespace Dralelin.Modules.Massenlaeufe;

public static class MassenlaufBezugZeitraumHelper
{
    public static DateTimeRange GetAbrechnungsZeitraum(MassenlaufBezug bezug, MassenlaufZeitraum zeitraum, int stichTag, DateTime? zeitpunkt = null)
    {
        var now = zeitpunkt ?? DateTime.Today;

        // Any other Bezug value keeps the reference month. AddMonths caps the day, so 31 Mar 2024
        // moved back one month becomes 29 Feb 2024.
        if (bezug == MassenlaufBezug.Rueckwirkend)
        {
            now = now.AddMonths(-1);
        }
        else if (bezug == MassenlaufBezug.NaechstesIntervall)
        {
            now = now.AddMonths(1);
        }

        int daysInMonth = DateTime.DaysInMonth(now.Year, now.Month);
        // The day is capped at the month's length, so a Stichtag of 31 in February 2024 gives 29
        // Feb. A Stichtag below 1 makes the DateTime constructor throw.
        DateTime stichtagDateTime = new DateTime(now.Year, now.Month, (stichTag > daysInMonth ? daysInMonth : stichTag)).AtLastSecond();

        DateTime fromDateTime;
        switch (zeitraum)
        {
            case MassenlaufZeitraum.Monat:
                // The start is the cut-off moved back one period plus one second. Example: cut-off
                // 29 Feb gives 29 Jan plus one second for a month, 29 Nov plus one second for a
                // quarter, and 29 Feb 2023 plus one second for a year.
                fromDateTime = stichtagDateTime.AddMonths(-1).AddSeconds(1);
                break;

            case MassenlaufZeitraum.Quartal:
                fromDateTime = stichtagDateTime.AddMonths(-3).AddSeconds(1);
                break;

            case MassenlaufZeitraum.Jahr:
                fromDateTime = stichtagDateTime.AddYears(-1).AddSeconds(1);
                break;

            default:
                // Any other period value gets a fixed start of 1 Jan 2000, while the end is still
                // the cut-off.
                fromDateTime = new DateTime(2000, 1, 1);
                break;
        }

        return new DateTimeRange(fromDateTime, stichtagDateTime);
    }

    /// <summary>
    /// Reads Bezug, period and Stichtag from a parameter object that implements the interface and
    /// forwards them to the overload above.
    /// </summary>
    public static DateTimeRange GetAbrechnungsZeitraum(IHaveMassenlaufAbrechnungsZeitraum abrechnungsZeitraum, DateTime? zeitpunkt = null)
    {
        return GetAbrechnungsZeitraum(abrechnungsZeitraum.BezugsZeitraum, abrechnungsZeitraum.AbrechnungsZeitraum, abrechnungsZeitraum.Stichtag, zeitpunkt);
    }

    /// <summary>
    /// Shifts the date the same way as GetAbrechnungsZeitraum, so with the same inputs it returns
    /// that method's range end.
    /// </summary>
    public static DateTime GetStichtagDate(MassenlaufBezug massenlaufBezug, int stichtag, DateTime? zeitpunkt = null)
    {
        var now = zeitpunkt ?? DateTime.Today;

        if (massenlaufBezug == MassenlaufBezug.Rueckwirkend)
        {
            now = now.AddMonths(-1);
        }
        else if (massenlaufBezug == MassenlaufBezug.NaechstesIntervall)
        {
            now = now.AddMonths(1);
        }
        return CalculateStichtag(now, stichtag);
    }

    public static MassenlaufBezug GetMassenlaufBezug(DateTime bezugsDatum, DateTime zeitpunkt)
    {
        // Only year and month are compared, never the day. Example: bezugsDatum 15 Jan and
        // zeitpunkt 3 Feb give NaechstesIntervall, 3 Dec gives Rueckwirkend, and dates two or more
        // months apart give None.
        if (bezugsDatum.Year == zeitpunkt.Year && bezugsDatum.Month == zeitpunkt.Month)
        {
            return MassenlaufBezug.AktuellesIntervall;
        }

        if (bezugsDatum.AddMonths(1).Year == zeitpunkt.Year && bezugsDatum.AddMonths(1).Month == zeitpunkt.Month)
        {
            return MassenlaufBezug.NaechstesIntervall;
        }

        if (bezugsDatum.AddMonths(-1).Year == zeitpunkt.Year && bezugsDatum.AddMonths(-1).Month == zeitpunkt.Month)
        {
            return MassenlaufBezug.Rueckwirkend;
        }

        return MassenlaufBezug.None;
    }

    /// <summary>
    /// Caps einzugstag at the days in collectionDate's month, then applies AtLastSecond to that
    /// date.
    /// </summary>
    public static DateTime CalculateStichtag(DateTime collectionDate, int einzugstag)
    {
        int daysInMonth = DateTime.DaysInMonth(collectionDate.Year, collectionDate.Month);
        return new DateTime(collectionDate.Year, collectionDate.Month, einzugstag > daysInMonth ? daysInMonth : einzugstag).AtLastSecond();
    }
}
