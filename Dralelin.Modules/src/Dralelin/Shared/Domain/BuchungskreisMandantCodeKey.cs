/*
 * Value key of code, Mandant and Buchungskreis: equality, both operators and the hash all use
 * these three fields, so it works as a dictionary or set key and can be built from a three-element
 * tuple.
 */
using System;

namespace Dralelin.Shared.Domain;

public sealed class BuchungskreisMandantCodeKey : MandantCodeKey
{
    public int BuchungskreisId { get; set; }

    public BuchungskreisMandantCodeKey()
    {
        
    }

    public BuchungskreisMandantCodeKey(string code, int mandantId, int buchungsKreisId) 
        : base(code, mandantId)
    {
        BuchungskreisId = buchungsKreisId;
    }
    
    /// <summary>
    /// A plain MandantCodeKey or any other type casts to null here and so compares unequal.
    /// </summary>
    public override bool Equals(object obj)
    {
        return Equals(obj as BuchungskreisMandantCodeKey);
    }

    public bool Equals(BuchungskreisMandantCodeKey other)
    {
        if (other is null)
        {
            return false;
        }

        return Code == other.Code && BuchungskreisId == other.BuchungskreisId && MandantId == other.MandantId;
    }

    /// <summary>
    /// Two null operands compare equal, and a null left side against a non-null right compares
    /// unequal.
    /// </summary>
    public static bool operator ==(BuchungskreisMandantCodeKey left, BuchungskreisMandantCodeKey right)
    {
        if (left is null)
        {
            return right is null;
        }

        return left.Equals(right);
    }

    public static bool operator !=(BuchungskreisMandantCodeKey left, BuchungskreisMandantCodeKey right)
    {
        return !(left == right);
    }

    public override int GetHashCode()
    {
        return HashCode.Combine(Code, MandantId, BuchungskreisId);
    }

    /// <summary>
    /// The tuple order is code, Mandant, Buchungskreis: ("A1", 5, 2) gives Code A1, MandantId 5 and
    /// BuchungskreisId 2.
    /// </summary>
    public static implicit operator BuchungskreisMandantCodeKey((string, int, int) tuple)
    {
        return new BuchungskreisMandantCodeKey
        {
            Code = tuple.Item1,
            MandantId = tuple.Item2,
            BuchungskreisId = tuple.Item3
        };
    }
}
