/*
 * Identifies a stop position by line, direction and RBL number, with optional display labels.
 * MessagePack serializes it as an array keyed 1 to 7. Equality and the hash both use only
 * LinienId, Richtung and RBLNummer, so instances that differ just in HaltestellenId or labels act
 * as the same key in a set or dictionary.
 */
using System;
using System.Xml.Serialization;

using Briraria;
using Briraria.Collections;

using MessagePack;

namespace Dralelin.WL.Haltestellen;

[MessagePackObject(false)]
public sealed class WlHaltestellenStandort : IEquatable<WlHaltestellenStandort>, ICloner<WlHaltestellenStandort>
{
    /// <summary>
    /// The four required members must appear in every object initializer, which is why DeepClone
    /// names each of them.
    /// </summary>
    [Key(1)]
    public required Int32 HaltestellenId { get; set; }

    [Key(2)]
    public required Int32 LinienId { get; set; }

    [Key(3)]
    public required WLRichtung Richtung { get; set; }

    [Key(4)]
    public required Int32 RBLNummer { get; set; }

    [Key(5)]
    public String LinieBezeichnung { get; set; }

    [Key(6)]
    public String RichtungBezeichnung { get; set; }

    [Key(7)]
    public String HaltestelleBezeichnung { get; set; }

    public WlHaltestellenStandort DeepClone()
    {
        return new WlHaltestellenStandort { HaltestellenId = HaltestellenId, LinienId = LinienId, Richtung = Richtung, RBLNummer = RBLNummer };
    }

    public Boolean Equals(WlHaltestellenStandort other)
    {
        return other is not null && LinienId == other.LinienId && Richtung == other.Richtung && RBLNummer == other.RBLNummer && Richtung == other.Richtung;
    }

    public override Int32 GetHashCode()
    {
        HashCode hash = new HashCode();
        hash.Add(LinienId);
        hash.Add(Richtung);
        hash.Add(RBLNummer);
        hash.Add(Richtung);
        return hash.ToHashCode();
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as WlHaltestellenStandort);
    }
}
