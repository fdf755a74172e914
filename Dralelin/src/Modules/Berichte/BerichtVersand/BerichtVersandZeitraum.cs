/*
 * Holds three flags and two nullable dates, with a copy method, value equality and a matching hash
 * over all five members.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Briraria;


namespace Dralelin.Modules.Berichte.BerichtVersand;

public sealed class BerichtVersandZeitraum : IEquatable<BerichtVersandZeitraum>, ICloner<BerichtVersandZeitraum>
{
    public bool IsZeitraumVonFortlaufend { get; set; }
    public bool IsZeitraumBisFortlaufend { get; set; }
    public bool IsZeitraumBisMonatsLetzte { get; set; }
    public DateTime? ZeitraumVon { get; set; }
    public DateTime? ZeitraumBis { get; set; }
    
    /// <summary>
    /// Every member is a value type, so copying the fields yields a fully independent instance.
    /// </summary>
    public BerichtVersandZeitraum DeepClone()
    {
        return new BerichtVersandZeitraum
        {
            IsZeitraumVonFortlaufend = IsZeitraumVonFortlaufend,
            IsZeitraumBisFortlaufend = IsZeitraumBisFortlaufend,
            IsZeitraumBisMonatsLetzte = IsZeitraumBisMonatsLetzte,
            ZeitraumVon = ZeitraumVon,
            ZeitraumBis = ZeitraumBis,
        };
    }
    public bool Equals([AllowNull] BerichtVersandZeitraum other)
    {
        // Nullable DateTime comparison: two nulls are equal, a null and a date are not, and two
        // dates compare by ticks, ignoring Kind.
        return other != null && IsZeitraumVonFortlaufend == other.IsZeitraumVonFortlaufend
               && IsZeitraumBisFortlaufend == other.IsZeitraumBisFortlaufend
               && IsZeitraumBisMonatsLetzte == other.IsZeitraumBisMonatsLetzte
               && ZeitraumVon == other.ZeitraumVon
               && ZeitraumBis == other.ZeitraumBis;
    }
    public override bool Equals(object obj)
    {
        return Equals(obj as BerichtVersandZeitraum);
    }
    public override int GetHashCode()
    {
        // HashCode.Combine over the same five members that Equals checks keeps equal instances on
        // equal hashes.
        return HashCode.Combine(IsZeitraumVonFortlaufend, IsZeitraumBisFortlaufend, IsZeitraumBisMonatsLetzte, ZeitraumVon, ZeitraumBis);
    }
}
