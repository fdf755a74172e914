/*
 * Extends WlHaltestelle with a stop's place on one line's course: course id, line, direction, RBL
 * number, order and coordinates. MessagePack stores it as an array under integer keys from 100
 * upward. Linie is excluded from both MessagePack and XML, so it stays null after deserialization
 * until assigned. Equality checks the course fields on top of base.Equals, and DeepClone copies
 * every value keyed in this class.
 */
using System;
using System.Xml.Serialization;

using Briraria;

using MessagePack;

namespace Dralelin.WL.Haltestellen;

[MessagePackObject(false)]
public sealed class WlVerlaufHaltestelle : WlHaltestelle, IEquatable<WlVerlaufHaltestelle>, ICloner<WlVerlaufHaltestelle>
{
    [Key(100)]
    public Int32 HaltestellenVerlaufId { get; set; }

    [Key(101)]
    public Int32 LinienId { get; set; }

    [IgnoreMember]
    [XmlIgnore]
    public WlLinie Linie { get; set; }

    [Key(102)]
    public WLRichtung Richtung { get; set; }

    [Key(103)]
    public Int32 RBLNummer { get; set; }

    [Key(104)]
    public Int32 Reihenfolge { get; set; }

    /// <summary>
    /// These new properties pass straight through to the base coordinates, so both views share one
    /// stored value while this class gives it its own key.
    /// </summary>
    [Key(105)]
    public new Double? Latitude { get => base.Latitude; set => base.Latitude = value; }

    [Key(106)]
    public new Double? Longitude { get => base.Longitude; set => base.Longitude = value; }

    [Key(107)]
    public WlHaltestelle RichtungHaltestelle { get; set; }

    /// <summary>
    /// Linie is copied by reference only, so cloning a stop does not copy its line or that
    /// line's stops.
    /// </summary>
    public WlVerlaufHaltestelle DeepClone()
    {
        // RichtungHaltestelle is cloned when present and stays null otherwise.
        return new WlVerlaufHaltestelle
        {
            HaltestellenId = HaltestellenId,
            HaltestellenVerlaufId = HaltestellenVerlaufId,
            LinienId = LinienId,
            Linie = Linie,
            Richtung = Richtung,
            Bezeichnung = Bezeichnung,
            RBLNummer = RBLNummer,
            Reihenfolge = Reihenfolge,
            Latitude = Latitude,
            Longitude = Longitude,
            RichtungHaltestelle = RichtungHaltestelle?.DeepClone()
        };
    }

    /// <summary>
    /// Goes to the typed comparison, so an untyped Equals looks at all course stop fields.
    /// </summary>
    public override bool Equals(Object obj)
    {
        return Equals(obj as WlVerlaufHaltestelle);
    }

    public bool Equals(WlVerlaufHaltestelle other)
    {
        // Coordinates compare by exact equality of nullable doubles, so two nulls match but null
        // and 0.0 do not.
        return other is not null && base.Equals(other) && HaltestellenVerlaufId == other.HaltestellenVerlaufId && LinienId == other.LinienId && Richtung == other.Richtung && Bezeichnung == other.Bezeichnung && RBLNummer == other.RBLNummer && Reihenfolge == other.Reihenfolge && Richtung == other.Richtung && Latitude == other.Latitude && Longitude == other.Longitude;
    }

    public override int GetHashCode()
    {
        HashCode hash = new HashCode();
        hash.Add(HaltestellenId);
        hash.Add(LinienId);
        hash.Add(Richtung);
        hash.Add(Bezeichnung);
        hash.Add(RBLNummer);
        hash.Add(Reihenfolge);
        hash.Add(Richtung);
        hash.Add(Latitude);
        hash.Add(Longitude);
        return hash.ToHashCode();
    }
}
