/*
 * Holds an interval setting as four fields, with a copy method, value equality and a matching
 * hash. DeepClone, Equals, GetHashCode and the operators all use the same four fields, so equal
 * instances hash alike and a clone equals its source.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Briraria;


namespace Dralelin.Modules.Berichte.BerichtVersand;

public sealed class BerichtVersandIntervall : ICloner<BerichtVersandIntervall>, IEquatable<BerichtVersandIntervall>
{
    public IntervalType Intervall { get; set; }
    public int DatumTag { get; set; }
    public DateTime Uhrzeit { get; set; }
    public DayOfWeek Wochentag { get; set; }
        
    public BerichtVersandIntervall DeepClone()
    {
        return new BerichtVersandIntervall
        {
            Intervall = Intervall,
            DatumTag = DatumTag,
            Uhrzeit = Uhrzeit,
            Wochentag = Wochentag
        };
    }
    public bool Equals([AllowNull] BerichtVersandIntervall other)
    {
        // Uhrzeit is a full DateTime, so two values with the same clock time but different dates
        // are unequal; DateTime equality compares ticks only.
        return other != null && Intervall == other.Intervall && DatumTag == other.DatumTag && Uhrzeit == other.Uhrzeit && Wochentag == other.Wochentag;
    }
    public override bool Equals(object obj)
    {
        return Equals(obj as BerichtVersandIntervall);
    }
    public override int GetHashCode()
    {
        int hashCode = 1646073279;
        // Mixes the fields in the same order as Equals by multiply-and-add; reordering these lines
        // changes every hash value.
        hashCode = hashCode * -1521134295 + Intervall.GetHashCode();
        hashCode = hashCode * -1521134295 + DatumTag.GetHashCode();
        hashCode = hashCode * -1521134295 + Uhrzeit.GetHashCode();
        hashCode = hashCode * -1521134295 + Wochentag.GetHashCode();
        return hashCode;
    }

    public static bool operator ==(BerichtVersandIntervall berichtVersandIntervall1, BerichtVersandIntervall berichtVersandIntervall2)
    {
        // The default comparer treats two nulls as equal and one null as unequal before it calls
        // Equals(BerichtVersandIntervall).
        return EqualityComparer<BerichtVersandIntervall>.Default.Equals(berichtVersandIntervall1, berichtVersandIntervall2);
    }

    public static bool operator !=(BerichtVersandIntervall berichtVersandIntervall1, BerichtVersandIntervall berichtVersandIntervall2)
    {
        return !(berichtVersandIntervall1 == berichtVersandIntervall2);
    }
}
