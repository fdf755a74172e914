/*
 * Carries a report filter whose period is a Ticketgueltigkeit range rather than a plain Umsatz
 * period, plus a Benutzer string and string start and end bounds for Kassa, Verkaeufer and two
 * sort ranges.
 */
using System;

namespace Dralelin.Modules.Reporting.ELDATRO.UmsatzZahlartKassaVerkaeuferTicketgueltigkeit;

public sealed class UmsatzNachZahlartKassaVerkaeuferTicketgueltigkeitFilterData
{
    public string Benutzer { get; set; }
    public DateTime UmsatzTicketgueltigkeitZeitraumStart { get; set; }
    public DateTime UmsatzTicketgueltigkeitZeitraumEnde { get; set; }
    public string UmsatzKassaStart { get; set; }
    public string UmsatzKassaEnde { get; set; }
    public string UmsatzVerkaeuferStart { get; set; }
    public string UmsatzVerkaeuferEnde { get; set; }
    public string UmsatzSortKassaStart { get; set; }
    public string UmsatzSortKassaEnde { get; set; }
    public string UmsatzSortAccountStart { get; set; }
    public string UmsatzSortAccountEnde { get; set; }
}
