/*
 * Describes one report row: strings for the Kassa, its Standort, the account and the person's
 * names, plus a nullable VerkaufsDatum and nullable money amounts.
 */
using System;

namespace Dralelin.Modules.Reporting.ELDATRO.UmsatzZahlartKassaVerkaeuferTicketgueltigkeit;

public class UmsatzNachZahlartKassaVerkaeuferTicketgueltigkeitZeile
{
    public string KassenName { get; set; }
    public string KassenStandort { get; set; }
    public string AccountName { get; set; }
    public string Vorname { get; set; }
    public string Nachname { get; set; }
    public DateTime? VerkaufsDatum { get; set; }
    /// <summary>
    /// Null and zero stay distinct in these amounts, so code that formats them must handle both.
    /// </summary>
    public decimal? ZahlungUnbar { get; set; }
    public decimal? StornoUnbar { get; set; }
    public decimal? ZahlungBar { get; set; }
    public decimal? StornoBar { get; set; }
    public decimal? Auszahlung { get; set; }
    public decimal? Einzahlung { get; set; }
}
