namespace Dralelin.Modules.Reporting.CYRIVO.CateringUebersicht;
/// <summary>
/// Kontext für die Catering-Event-Trip-Übersicht
/// </summary>
public sealed class EventTripUebersichtRequestContext
{
    /// <summary>Event-Trip ID</summary>
    public int EventFahrtId { get; set; }
}
