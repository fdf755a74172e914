using System;

namespace Dralelin.Modules.Reporting.CYRIVO.EventAuslastung;

/// <summary>Zeile für eine Auswertung im Listenumbruch</summary>
public sealed class EventAuslastungZeile
{
    /// <summary>Datum der Veranstaltung</summary>
    public DateTime? EventDatum { get; set; }
    /// <summary>Nummer der Veranstaltung</summary>
    public int EventNummer { get; set; }
    /// <summary>Bezeichnung der Veranstaltung</summary>
    public string EventBezeichnung { get; set; }
    /// <summary>Nummer der Veranstaltung</summary>
    public string Event => $"{EventNummer}-{EventBezeichnung}";
    /// <summary>Gesamtkontinengent</summary>
    public int GesamtKontingent { get; set; }
    /// <summary>Verkaufte Tickets</summary>
    public int VerkaufteTickets { get; set; }
    /// <summary>Freie Tickets</summary>
    public int FreieTickets { get; set; }
    /// <summary>Reservierte Tickets</summary>
    public int ReservierteTickets { get; set; }
}
