namespace Dralelin.Modules.Reporting.CYRIVO.CateringUebersicht;

/// <summary>
/// Habour-Row für die Catering-Event-Übersicht
/// </summary>
public sealed class HabourRow
{
    /// <summary>Verkaufter Kombi-Ticket-Name</summary>
    public string KombiTicket { get; set; }
    /// <summary>Habour-Name</summary>
    public string EventTripHabour { get; set; }
    /// <summary>Habour-Personenanzahl</summary>
    public int EventTripPersonCount { get; set; }
}
