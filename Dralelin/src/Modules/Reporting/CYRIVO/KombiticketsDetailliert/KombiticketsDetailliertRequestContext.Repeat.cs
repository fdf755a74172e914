using System;

namespace Dralelin.Modules.Reporting.CYRIVO.KombiticketsDetailliert;

/// <summary>
/// Kontext mit den Filterbedingungen für Kombitickets
/// </summary>
public sealed class KombiticketsDetailliertRequestContext
{
    /// <summary>Startdatum des gewünschten Zeitraumes</summary>
    public DateTime KombiTicketsDatumStart { get; set; }
    /// <summary>Enddatum des gewünschten Zeitraumes</summary>
    public DateTime KombiTicketsDatumEnde { get; set; }
    /// <summary>Erstes Kombiticket</summary>
    public KombiTicket KombiTicketTicketStart { get; set; }
    /// <summary>Letztes Kombiticket</summary>
    public KombiTicket KombiTicketTicketEnde { get; set; }
    /// <summary>Verkehrsabschnitt der Kombitickets von</summary>
    public VerkehrsAbschnitt KombiTicketsVerkehrsAbschnittStart { get; set; }
    /// <summary>Verkehrsabschnitt der Kombitickets bis</summary>
    public VerkehrsAbschnitt KombiTicketsVerkehrsAbschnittEnde { get; set; }
    /// <summary>Kassenkreis für die Kombitickets von</summary>
    public KassenKreis KombiTicketsKassenKreisStart { get; set; }
    /// <summary>Kassenkreis für die Kombitickets bis</summary>
    public KassenKreis KombiTicketsKassenKreisEnde { get; set; }
    /// <summary>Kasse für die Kombitickets von</summary>
    public Kassa KombiTicketsKassaStart { get; set; }
    /// <summary>Kassa für die Kombitickets bis</summary>
    public Kassa KombiTicketsKassaEnde { get; set; }
    /// <summary>Verkäufer für die Kombitickets von</summary>
    public Verkaeufer KombiTicketsVerkaeuferStart { get; set; }
    /// <summary>Verkäufer für die Kombitickets bis</summary>
    public Verkaeufer KombiTicketsVerkaeuferEnde { get; set; }
    /// <summary>Sortierung der Kassen von</summary>
    public Sortierung UmsatzSortKassaStart { get; set; }
    /// <summary>Sortierung der Kassen bis</summary>
    public Sortierung UmsatzSortKassaEnde { get; set; }
    /// <summary>Sortierung der Accounts von</summary>
    public Sortierung UmsatzSortAccountStart { get; set; }
    /// <summary>Sortierung der Accounts bis</summary>
    public Sortierung UmsatzSortAccountEnde { get; set; }
    /// <summary>Mögliche Kombitickets (Anschluss) in einer ID-Liste mit Semikolon getrennt</summary>
    public string Kombi1IdListe { get; set; }
    /// <summary>Mögliche Kombitickets (Zubring) in einer ID-Liste mit Semikolon getrennt</summary>
    public string Kombi2IdListe { get; set; }
}
