namespace Dralelin.Modules.Reporting.CYRIVO.CateringUebersicht;

/// <summary>
/// Ticket-Row für die Catering-Event-Übersicht
/// </summary>
public sealed class TicketRow
{
    /// <summary>Fortlaufende Ticket-Nummer (pro Tag)</summary>
    public string TicketNumber { get; set; }
    /// <summary>Name des Teilnehmers</summary>
    public string PersonName { get; set; }
    /// <summary>Zusatz zur Information</summary>
    public string Comment { get; set; }
    /// <summary>Verkaufter Kombiticket-Name</summary>
    public string KombiTicket { get; set; }
    /// <summary>Teilnehmeranzahl</summary>
    public int TicketPersonCount { get; set; }
}
