/*
 * Maps a row that ties a VerkehrsUnternehmenId and a SamId to a client, valid from GueltigAb and
 * optionally until GueltigBis. The row is stored in a table and serialized to MessagePack with
 * integer keys. Its identity is a four-part key object that Key and GetId build on demand from the
 * entity's own columns. The key class supplies value equality, hashing and a tuple form over the
 * same four parts.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

using Dralelin;
using Dralelin.Infrastructure.Database;

using Briraria.Collections;
using Briraria.Domain;
using Briraria.Domain.Annotations;

using MessagePack;

namespace Dralelin.Modules.DralelinStamm;

[Table("ATR_Verkehrsunternehmen_KA_Sam")]
[MessagePackObject(false)]
public sealed class VerkehrsUnternehmenKaSam : DbEntity<VerkehrsUnternehmenKaSamKey>
{
    [LocalizedRequired]
    [Column("VerkehrsUnternehmen_Id")]
    [LocalizedStringLength(10)]
    [Key(100)]
    public string VerkehrsUnternehmenId { get; set; } = string.Empty;

    [LocalizedRequired]
    [Column("Sam_Id")]
    [Key(101)]
    public uint SamId { get; set; }

    [LocalizedRequired]
    [Column("Mandant_Id")]
    [Key(102)]
    public int MandantId { get; set; }

    [NotMapped]
    [IgnoreMember]
    [XmlIgnore]
    public VerkehrsUnternehmenKaSamKey Key
    {
        // Builds a new key on each read, so changing the returned object's properties leaves the
        // entity unchanged. Only the setter writes key parts back. The property itself is kept out
        // of the table, MessagePack and XML, since its parts are stored on their own.
        get => new(SamId, MandantId, VerkehrsUnternehmenId, GueltigAb);
        set
        {
            SamId                  = value.SamId;
            VerkehrsUnternehmenId = value.VerkehrsUnternehmenId;
            MandantId = value.MandantId;
            GueltigAb = value.GueltigAb;
        }
    }

    [LocalizedRequired]
    [Key(103)]
    public DateTime GueltigAb { get; set; }

    [Key(104)]
    public DateTime? GueltigBis { get; set; }

    /// <summary>
    /// Not a table column, yet serialized with the row under MessagePack key 105.
    /// </summary>
    [NotMapped]
    [Key(105)]
    public Sam? Sam { get; set; }

    public override VerkehrsUnternehmenKaSamKey GetId() => Key;
}

[MessagePackObject(false)]
public sealed class VerkehrsUnternehmenKaSamKey
    : IEquatable<VerkehrsUnternehmenKaSamKey>, ICompositeKeyTupleConvertible
{
    [Key(0)]
    public string VerkehrsUnternehmenId { get; set; } = string.Empty;

    [Key(1)]
    public int MandantId { get; set; }

    [Key(2)]
    public uint SamId { get; set; }

    [Key(3)]
    public DateTime GueltigAb { get; set; }

    public VerkehrsUnternehmenKaSamKey()
    { }

    /// <summary>
    /// The arguments run samId, mandantId, verkehrsUnternehmenId, gueltigAb. This differs from the
    /// serialized key order, which puts VerkehrsUnternehmenId first.
    /// </summary>
    public VerkehrsUnternehmenKaSamKey(uint samId, int mandantId, string verkehrsUnternehmenId, DateTime gueltigAb)
    {
        SamId                 = samId;
        MandantId             = mandantId;
        VerkehrsUnternehmenId = verkehrsUnternehmenId;
        GueltigAb             = gueltigAb;
    }

    public bool Equals(VerkehrsUnternehmenKaSamKey? other)
    {
        if (other == null) return false;

        // DateTime == compares ticks and ignores Kind, so the same clock value in UTC and in local
        // kind counts as equal.
        return    VerkehrsUnternehmenId == other.VerkehrsUnternehmenId
                  && MandantId == other.MandantId
                  && SamId == other.SamId
                  && GueltigAb == other.GueltigAb;
    }
    public static bool operator ==(VerkehrsUnternehmenKaSamKey? left, VerkehrsUnternehmenKaSamKey? right)
        => (left is null) ? right is null : left.Equals(right);

    public static bool operator !=(VerkehrsUnternehmenKaSamKey? left, VerkehrsUnternehmenKaSamKey? right)
        => !(left == right);

    public override bool Equals(object? obj)
        => Equals(obj as VerkehrsUnternehmenKaSamKey);

    public override int GetHashCode()
        => HashCode.Combine(SamId, MandantId, VerkehrsUnternehmenId, GueltigAb);

    /// <summary>
    /// Yields the parts in constructor order: SamId 12, MandantId 1, "V1" and a date give (12, 1,
    /// "V1", date).
    /// </summary>
    public ITuple GetKeyAsTuple() => (SamId, MandantId, VerkehrsUnternehmenId, GueltigAb);
}
