/*
 * Selectable posting symbol per Mandant with value equality on both fields; the data contract
 * order puts MandantId first.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dralelin.Modules.DralelinStamm;

[DataContract]
public sealed class BhKontierungsSymbolSelection : DbEntity, IEquatable<BhKontierungsSymbolSelection>
{
    [DataMember(Order = 1)]
    public int MandantId { get; set; }

    [DataMember(Order = 2)]
    public string KontierungsSymbol { get; set; }
        
    public override bool Equals(object obj)
    {
        return Equals(obj as BhKontierungsSymbolSelection);
    }

    public bool Equals(BhKontierungsSymbolSelection other)
    {
        // The != here goes through the overloaded operator to EqualityComparer.Default, which
        // checks for null itself before it calls Equals, so the call does not recurse.
        return other != null && 
               MandantId == other.MandantId &&
               KontierungsSymbol == other.KontierungsSymbol;
    }

    public override int GetHashCode()
    {
        return HashCode.Combine(MandantId, KontierungsSymbol);
    }

    /// <summary>
    /// Shows only the symbol, so entries from different Mandants look the same in a list.
    /// </summary>
    public override string ToString()
    {
        return KontierungsSymbol;
    }

    public static bool operator ==(BhKontierungsSymbolSelection left, BhKontierungsSymbolSelection right)
    {
        return EqualityComparer<BhKontierungsSymbolSelection>.Default.Equals(left, right);
    }

    public static bool operator !=(BhKontierungsSymbolSelection left, BhKontierungsSymbolSelection right)
    {
        return !(left == right);
    }
}
