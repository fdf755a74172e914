/*
 * One payment row keyed by Belegnummer, with stored amounts and one derived value.
 */
namespace Dralelin.Modules.Reporting.CYRIVO.Tagesjournal;

public sealed class TagesjournalBezahlungZeile
{
    public string Belegnummer { get; set; }

    public string BelegnummerSortierung { get; set; }

    public string Zahlweg { get; set; }

    public string ZahlWegTyp { get; set; }

    public string Waehrung { get; set; }

    public decimal BetragZahlungOrg { get; set; }

    public decimal BetragZahlungEUR { get; set; }

    public decimal GesamtBetrag { get; set; }

    /// <summary>
    /// GesamtBetrag minus BetragZahlungEUR: 50 and 42.30 give 7.70, and a payment above the total
    /// gives a negative value.
    /// </summary>
    public decimal RetourBetrag => GesamtBetrag - BetragZahlungEUR;
}
