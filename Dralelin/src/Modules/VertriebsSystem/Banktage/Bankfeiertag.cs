/*
 * Entity for table SEPA_Bankfeiertag, serialized by MessagePack with integer keys; its base id is
 * BankfeiertagId alone.
 */
using System;
using MessagePack;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Dralelin.License;
using System.ComponentModel;
using Briraria.Domain.Annotations;
using KeyAttribute = MessagePack.KeyAttribute;

namespace Dralelin.Modules.VertriebsSystem.Banktage;

/// <summary>
/// Integer keys 100 to 105 set each property's position in the MessagePack array, so changing a key
/// breaks reading data written earlier.
/// </summary>
[MessagePackObject]
[Table("SEPA_Bankfeiertag")]
public sealed class Bankfeiertag : DbEntity<string>
{
    [LocalizedStringLength(5)]
    [LocalizedRequired]
    [Column("Bankfeiertag_Id")]
    [Key(100)]
    [DisplayName("Id")]
    public string BankfeiertagId { get; set; } = string.Empty;

    /// <summary>
    /// AutoGenerateField false keeps MandantId out of automatically generated UI columns and forms.
    /// </summary>
    [Column("Mandant_Id")]
    [Key(101)]
    [LocalizedRequired]
    [Display(AutoGenerateField = false)]
    public int MandantId { get; set; }

    [LocalizedStringLength(3)]
    [LocalizedRequired]
    [Column("Land_Id")]
    [Key(102)]
    [DisplayName("Land")]
    public string LandId { get; set; } = string.Empty;

    /// <summary>
    /// Rendered as two-digit day and month and a four-digit year, separated by dots.
    /// </summary>
    [LocalizedRequired]
    [Key(103)]
    [DisplayFormat(DataFormatString = "dd.MM.yyyy")]
    public DateTime Datum { get; set; }

    [LocalizedStringLength(length: 200)]
    [Key(104)]
    [DisplayName("Name")]
    public string Beschreibung { get; set; }

    [LocalizedRequired]
    [Key(105)]
    public bool Wiederkehrend { get; set; }

    public override string GetId()
    {
        return BankfeiertagId;
    }
}
