using System;

namespace Dralelin.Modules.Reporting.CYRIVO.CateringUebersicht;

/// <summary>
/// Trip-Row für die Catering-Event-Übersicht
/// </summary>
public sealed class TripRow
{
    /// <summary>Event-Trip ID</summary>
    public int EventTripId { get; set; }
    /// <summary>Event-Trip Datum</summary>
    public DateTime EventTripDate { get; set; }
    /// <summary>Verkaufter Kombi-Ticket-Name</summary>
    public string KombiTicket { get; set; }
    /// <summary>Anzahl der verkauften erwachsenen Personen pro Trip</summary>
    public int EventTripGrownUp { get; set; }
    /// <summary>Anzahl der Bus pro Trip</summary>
    public int EventTripBus { get; set; }
    /// <summary>Anzahl der Ermäßigt pro Trip</summary>
    public int EventTripReduced { get; set; }
    /// <summary>Anzahl der Jahreskarten pro Trip</summary>
    public int EventTripSeason { get; set; }
    /// <summary>Anzahl der Teilnehmer pro Trip</summary>
    public int EventTripPersonCount { get; set; }
}
