/*
 * Identifies a code within one Mandant by value; Equals, both operators and GetHashCode use Code
 * and MandantId together.
 */
using System;

namespace Dralelin.Shared.Domain;

public class MandantCodeKey
{
    public string Code { get; set; }
    
    public int MandantId { get; set; }

    public MandantCodeKey()
    {
        
    }

    public MandantCodeKey(string code, int mandantId)
    {
        Code = code;
        MandantId = mandantId;
    }
    
    public override bool Equals(object obj)
    {
        return Equals(obj as MandantCodeKey);
    }

    public bool Equals(MandantCodeKey other)
    {
        if (other is null)
        {
            return false;
        }

        // Code is compared ordinally and case-sensitively, so ("a", 5) and ("A", 5) differ, while
        // two null codes with the same Mandant match.
        return Code == other.Code && MandantId == other.MandantId;
    }

    /// <summary>
    /// Two nulls give true; only a null left side needs this check, because Equals already returns
    /// false for a null argument.
    /// </summary>
    public static bool operator ==(MandantCodeKey left, MandantCodeKey right)
    {
        if (left is null)
        {
            return right is null;
        }

        return left.Equals(right);
    }

    public static bool operator !=(MandantCodeKey left, MandantCodeKey right)
    {
        return !(left == right);
    }

    public override int GetHashCode()
    {
        return HashCode.Combine(Code, MandantId);
    }
}
