using System.ComponentModel.DataAnnotations;
using Briraria.Domain.Annotations;

using MessagePack;
using Dralelin.Infrastructure;
using System.ComponentModel.DataAnnotations.Schema;
using KeyAttribute = MessagePack.KeyAttribute;

namespace Dralelin.Modules.VertriebsSystem;

/// <summary>
/// Zahlungsanteil
/// </summary>
[MessagePackObject]
[Table("VTS_ZahlungsAnteil")]
public sealed class ZahlungsAnteil : StringCodeLongTextDbEntity
{
    /// <summary>
    /// Id
    /// </summary>
    [Key(100)]
    [LocalizedRequired]
    [LocalizedStringLength(6, MinimumLength = 2)]
    [Column("ZahlungsAnteil_Id")]
    public string ZahlungsAnteilId { get; set; } = string.Empty;

    /// <summary>
    /// Mandant Id
    /// </summary>
    [Key(101)]
    [LocalizedRequired]
    [Column("Mandant_Id")]
    public int MandantId { get; set; }

    /// <summary>
    /// Buchungskreis Id
    /// </summary>
    [Key(102)]
    [LocalizedRequired]
    [Column("BuchungsKreis_Id")]
    public int BuchungsKreisId { get; set; }

    /// <summary>
    /// Bezeichnung
    /// </summary>
    [Key(103)]
    [LocalizedRequired]
    [LocalizedStringLength(30, MinimumLength = 2)]
    public string Bezeichnung { get; set; } = string.Empty;

    /// <summary>
    /// Prozent anteil
    /// </summary>
    [Key(104)]
    [LocalizedRequired]
    [Display(Name = "Prozent Anteil")]
    public decimal ProzentAnteil { get; set; }

    /// <summary>
    /// Fester Betrag
    /// </summary>
    [Key(105)]
    [LocalizedRequired]
    [Display(Name = "Fester Betrag")]
    public decimal FesterBetrag { get; set; }

    /// <summary>
    /// Gültig ab
    /// </summary>
    [Key(106)]
    [Display(Name = "Gültig von")]
    public DateTime? GueltigAb { get; set; }

    /// <summary>
    /// Gültig bis
    /// </summary>
    [Key(107)]
    [Display(Name = "Gültig bis")]
    public DateTime? GueltigBis { get; set; }

    /// <summary>
    /// Waehrung Id
    /// </summary>
    [Key(108)]
    [LocalizedRequired]
    [Column("Waehrung_Id")]
    public int WaehrungId { get; set; }

    /// <summary>
    /// Waehrung
    /// </summary>
    [Key(109)]
    [NotMapped]
    [Display(Name = "Währung")]
    public Waehrung Waehrung { get; set; } = new();

    /// <summary>
    /// Id
    /// </summary>
    [IgnoreMember]
    [NotMapped]
    public override string Code { get => ZahlungsAnteilId; set => ZahlungsAnteilId = value; }

    /// <summary>
    /// Name
    /// </summary>
    [IgnoreMember]
    [NotMapped]
    public override string Description { get => Bezeichnung; set => Bezeichnung = value; }

    /// <inheritdoc />
    public override string ToString()
    {
        // The base text comes first; the percentage and the fixed amount are only appended when
        // they are greater than zero, so zero or negative values leave the base text unchanged.
        string result = base.ToString()!;
        if (ProzentAnteil > 0m)
        {
            result += $" Prozentanteil: {ProzentAnteil}%";
        }

        if (FesterBetrag > 0m)
        {
            // The null-conditional only covers a null Waehrung. A null Description is left out of
            // the text without an exception, so the amount is written without a currency.
            result += $" Fixbetrag: {FesterBetrag} {this.Waehrung?.Description}";
        }

        return result;
    }

    /// <summary>
    /// Liefert den Zahlungsanteil als für den Nutzer verständlichen String.
    /// </summary>
    /// <returns>Der Zahlungsanteil als für den Nutzer verständlichen String.</returns>
    public string ToFriendlyString()
    {
        // Returns an empty string when both the percentage and the fixed amount are zero or less.
        // Callers get no placeholder text for that case.
        string result = string.Empty;
        if (ProzentAnteil > 0m)
        {
            result += $"{ProzentAnteil}%";
            // The separator is only added when both parts are positive. For example, 10 and 5 give
            // "10% + 5,00 €", while 10 and 0 give just "10%".
            if (FesterBetrag > 0m)
            {
                result += " + ";
            }
        }

        if (FesterBetrag > 0m)
        {
            // The culture is fixed to de-DE, so the currency symbol and decimal comma do not
            // depend on the thread culture. For example, 1234.5 becomes "1.234,50 €".
            result += FesterBetrag.ToString("C", new System.Globalization.CultureInfo("de-DE"));
        }

        return result;
    }

    /// <inheritdoc />
    public override string GetId() => ZahlungsAnteilId;
}
