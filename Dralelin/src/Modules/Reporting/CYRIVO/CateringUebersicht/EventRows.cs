namespace Dralelin.Modules.Reporting.CYRIVO.CateringUebersicht;

/// <summary>
/// Event-Rows für die Catering-Event-Übersicht
/// </summary>
public sealed class EventRows
{
    /// <summary>Event ID</summary>
    public int EventId { get; set; }
    /// <summary>Event Bezeichnung</summary>
    public string EventName { get; set; }
    /// <summary>Summe der verkauften Tickets</summary>
    public int SumSoldTickets { get; set; }
}
