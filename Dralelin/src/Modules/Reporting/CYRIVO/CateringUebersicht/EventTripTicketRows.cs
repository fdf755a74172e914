using System;
using System.Collections.Generic;

namespace Dralelin.Modules.Reporting.CYRIVO.CateringUebersicht;

/// <summary>
/// Event-Trip-Ticket-Rows für die Catering-Event-Übersicht
/// </summary>
public sealed class EventTripTicketRows
{
    /// <summary>Event ID</summary>
    public int EventId { get; set; }
    /// <summary>Event Bezeichnung</summary>
    public string EventName { get; set; }
    /// <summary>Event-Trip ID</summary>
    public int EventTripId { get; set; }
    /// <summary>Event-Trip Datum</summary>
    public DateTime EventTripDate { get; set; }
    /// <summary>Liste der Event-Trip-Ticket-Rows</summary>
    public List<TicketRow> EventTripTicketList { get; set; }
}
