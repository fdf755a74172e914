/*
 * Holds one sold ticket's product, passenger, tariff zone, barcode and price data, and derives its
 * validity state and display strings from the validity begin and end.
 */
namespace Prinevik.Mobile.Module.Tickets.Features.Tickets.Domain;

using Microsoft.Maui.Graphics;

public sealed class Ticket
{
    public required string ProduktBezeichnung { get; set; }
    public string? ProduktZusatzInformationen { get; set; }
    public string? ProduktHinweis { get; set; }
    public required string PreisStufe { get; set; }
    public required DateTime Verkaufszeitpunkt { get; set; }
    public required string Vorname { get; set; }
    public required string Nachname { get; set; }
    public DateTime? GeburtsDatum { get; set; }
    public string VollerName => Vorname + " " + Nachname;

    public string? StartTarifgebiet { get; set; }
    public string? ZielTarifgebiet { get; set; }
    public string? StartTarifgebietName { get; set; }
    public string? ZielTarifgebietName { get; set; }

    public DateTime BerGueltigkeitsBeginn { get; set; }
    public DateTime BerGueltigkeitsEnde { get; set; }

    public required string BarcodeContentHex { get; set; }
    public required string BarcodeImagePngBase64 { get; set; }

    public int? PreisInEuroCent { get; set; }
    public decimal? MwstInProzent { get; set; }

    /// <summary>
    /// Each read compares against DateTime.Now, so these three values change over time without any
    /// change notification. A ticket counts as valid when now lies between begin and end, with both
    /// bounds included.
    /// </summary>
    public bool IstZukuenftigGueltig => BerGueltigkeitsBeginn > DateTime.Now;
    public bool IstAbglaufen => BerGueltigkeitsEnde < DateTime.Now;
    public bool IsGueltig => !IstZukuenftigGueltig && !IstAbglaufen;

    /// <summary>
    /// Only a future ticket gets the grey colour; current and expired tickets both map to the green
    /// one.
    /// </summary>
    public Color GueltigkeitsColor =>
        IstZukuenftigGueltig ? Color.FromArgb("#424242") : Color.FromArgb("#2E7D32");

    /// <summary>
    /// The dots in this custom format are literal, so the output does not follow the culture's date
    /// separator.
    /// </summary>
    public string GueltigkeitLongText =>
        BerGueltigkeitsBeginn.ToString("dd.MM.yyyy") + " - " + BerGueltigkeitsEnde.ToString("dd.MM.yyyy");

    public string GueltigBeginnDate => BerGueltigkeitsBeginn.ToString("dd.MM.yyyy");
    public string GueltigEndeDate => BerGueltigkeitsEnde.ToString("dd.MM.yyyy");
}
