using System.Collections.Generic;

namespace Dralelin.Modules.Reporting.CYRIVO.CateringUebersicht;

/// <summary>
/// Event-Trip-Rows für die Catering-Event-Übersicht
/// </summary>
public sealed class EventTripRows
{
    /// <summary>Event ID</summary>
    public int EventId { get; set; }
    /// <summary>Event Bezeichnung</summary>
    public string EventName { get; set; }
    /// <summary>Liste der Event-Trip-Rows</summary>
    public List<TripRow> EventTripList { get; set; }
}
