using System;

namespace Dralelin.Modules.Reporting.CYRIVO.EventAuslastung;

/// <summary>Filterdaten für die Eventauslastung</summary>
public sealed class EventAuslastungFilterData
{
    /// <summary>Benutzername</summary>
    public string Benutzer { get; set; }
    /// <summary>Zeitraum der Events von</summary>
    public DateTime EventZeitraumStart { get; set; }
    /// <summary>Zeitraum der Events bis</summary>
    public DateTime EventZeitraumEnde { get; set; }
    /// <summary>Event von</summary>
    public string EventStart { get; set; }
    /// <summary>Event bis</summary>
    public string EventEnde { get; set; }
    /// <summary>Mehrere Events mit Semikolon getrennt</summary>
    public string EventListe { get; set; }
}
