using System.ComponentModel.DataAnnotations;
using Briraria.Domain.Annotations;

using MessagePack;
using Dralelin.Infrastructure;
using System.ComponentModel.DataAnnotations.Schema;
using KeyAttribute = MessagePack.KeyAttribute;
using Briraria;

namespace Dralelin.Modules.VertriebsSystem;

/// <summary>
/// Zahlungsbedingung
/// </summary>
[MessagePackObject]
[Table("VTS_ZahlungsBedingung")]
public sealed class ZahlungsBedingung : StringCodeLongTextDbEntity, ICloneable<ZahlungsBedingung>
{
    /// <summary>
    /// Id
    /// </summary>
    [Key(100)]
    [LocalizedRequired]
    [LocalizedStringLength(4, MinimumLength = 1)]
    [Column("ZahlungsBedingung_Id")]
    public string ZahlungsBedingungId { get; set; } = string.Empty;

    /// <summary>
    /// Mandant Id
    /// </summary>
    [Key(101)]
    [LocalizedRequired]
    [Column("Mandant_Id")]
    public int MandantId { get; set; }

    /// <summary>
    /// Bezeichnung
    /// </summary>
    [Key(102)]
    [LocalizedRequired]
    [LocalizedStringLength(50, MinimumLength = 1)]
    public string Bezeichnung { get; set; } = string.Empty;

    /// <summary>
    /// Anzahl Tage
    /// </summary>
    [Key(103)]
    [Display(Name = "Anzahl Tage", Description = "Die Anzahl der Tage bis die erste Zahlung fällig ist.")]
    public int? AnzahlTage { get; set; }

    /// <summary>
    /// Bezugsdatum
    /// </summary>
    [Key(104)]
    [LocalizedRequired]
    [Display(Name = "Bezugsdatum", Description = "Gibt an, auf welches Datum sich die [Anzahl Tage] beziehen.")]
    public BezugsDatumTyp BezugsDatum { get; set; }

    /// <summary>
    /// Id
    /// </summary>
    [IgnoreMember]
    [NotMapped]
    public override string Code { get => ZahlungsBedingungId; set => ZahlungsBedingungId = value; }

    /// <summary>
    /// Name
    /// </summary>
    [IgnoreMember]
    [NotMapped]
    public override string Description { get => Bezeichnung; set => Bezeichnung = value; }

    /// <summary>
    /// Das Zahlungsbedingung Modul ID für das SEPA Lastschrift
    /// </summary>
    public static class Ids
    {
        /// <summary>
        /// ID-Wert des SEPA Lastschrift Modul
        /// </summary>
        public const string Sepa = "Sepa";
    }

    /// <inheritdoc/>
    public ZahlungsBedingung Clone() => new() { Code = Code, Description = Description, MandantId = MandantId, AnzahlTage = AnzahlTage, BezugsDatum = BezugsDatum };

    /// <inheritdoc />
    public override string GetId() => ZahlungsBedingungId;

    /// <summary>
    /// The explicit interface member returns the same typed Clone. That copy carries Code,
    /// Description, MandantId, AnzahlTage and BezugsDatum.
    /// </summary>
    object ICloneable.Clone() => Clone();
}
