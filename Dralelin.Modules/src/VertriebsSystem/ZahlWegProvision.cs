using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;

using Briraria.Domain.Annotations;

using MessagePack;

using ForeignKeyAttribute = System.ComponentModel.DataAnnotations.Schema.ForeignKeyAttribute;
using Briraria;
using KeyAttribute = MessagePack.KeyAttribute;

namespace Dralelin.Modules.VertriebsSystem;

/// <summary>
/// Zahlweg Provision
/// </summary>
[MessagePackObject]
[Table("VTS_ZahlWeg_Provision")]
public sealed class ZahlWegProvision : DbEntity, ICloner<ZahlWegProvision>, IEquatable<ZahlWegProvision>
{
    /// <summary>
    /// Zahlweg Id
    /// </summary>
    [Key(100)]
    [Column("ZahlWeg_Id")]
    [LocalizedRequired]
    [LocalizedStringLength(5)]
    public string ZahlWegId { get; set; } = string.Empty;

    /// <summary>
    /// Mandant Id
    /// </summary>
    [Key(101)]
    [Column("Mandant_Id")]
    [LocalizedRequired]
    public int MandantId { get; set; }

    /// <summary>
    /// Buchungskreis Id
    /// </summary>
    [Key(102)]
    [Column("BuchungsKreis_Id")]
    [LocalizedRequired]
    public int BuchungsKreisId { get; set; }

    /// <summary>
    /// Gültig ab
    /// </summary>
    [Key(103)]
    [LocalizedRequired]
    public DateTime GueltigAb { get; set; }

    /// <summary>
    /// Provision
    /// </summary>
    [Key(104)]
    [LocalizedRequired]
    public decimal Provision { get; set; }

    /// <summary>
    /// Zahlweg Navigation property
    /// </summary>
    [ForeignKey(nameof(ZahlWegId))]
    [IgnoreMember]
    [XmlIgnore]
    public ZahlWeg? ZahlWeg { get; set; }

    /// <summary>
    /// Deep Clone
    /// </summary>
    /// <returns>Clone</returns>
    public ZahlWegProvision DeepClone() => new()
    {
        ZahlWegId = ZahlWegId,
        MandantId = MandantId,
        BuchungsKreisId = BuchungsKreisId,
        ZahlWeg = ZahlWeg,
        GueltigAb = GueltigAb,
        Provision = Provision,
    };

    /// <inheritdoc />
    public bool Equals(ZahlWegProvision? other)
    {
        // Uses object.Equals for the null check so that the overloaded == operator, which routes
        // back through EqualityComparer, is not entered again.
        return !Equals(other, null)
               && ZahlWegId == other.ZahlWegId
               && MandantId == other.MandantId
               && BuchungsKreisId == other.BuchungsKreisId
               && GueltigAb == other.GueltigAb
               && Provision == other.Provision;
    }

    /// <inheritdoc />
    public override bool Equals(object? obj)
    {
        // Routes to the typed Equals. The ZahlWeg navigation property is never part of equality,
        // so two provisions pointing to different ZahlWeg instances can still be equal.
        return obj is ZahlWegProvision other && Equals(other);
    }

    /// <inheritdoc />
    public override int GetHashCode() => HashCode.Combine(ZahlWegId, MandantId, BuchungsKreisId, GueltigAb, Provision);

    /// <summary>
    /// Equals
    /// </summary>
    /// <param name="left">Left object to compare</param>
    /// <param name="right">Right object to compare</param>
    /// <returns>true, if objects are equal, else false</returns>
    public static bool operator ==(ZahlWegProvision left, ZahlWegProvision right)
    {
        // EqualityComparer.Default handles null on either side before calling Equals, so comparing
        // two null references gives true and one null gives false.
        return EqualityComparer<ZahlWegProvision>.Default.Equals(left, right);
    }

    /// <summary>
    /// Not equal
    /// </summary>
    /// <param name="left">Left object to compare</param>
    /// <param name="right">Right object to compare</param>
    /// <returns>true, if objects are not equal, else false</returns>
    public static bool operator !=(ZahlWegProvision left, ZahlWegProvision right)
    {
        // Defined as the negation of == so that the two operators can never disagree.
        return !(left == right);
    }
}
