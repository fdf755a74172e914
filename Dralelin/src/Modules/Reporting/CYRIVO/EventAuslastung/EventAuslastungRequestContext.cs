using System;

namespace Dralelin.Modules.Reporting.CYRIVO.EventAuslastung;

/// <summary>Kontext mit den Filterbedingungen für die Eventauslastung</summary>
public sealed class EventAuslastungRequestContext
{
    /// <summary>Zeitraum von:</summary>
    public DateTime EventZeitraumStart { get; set; }
    /// <summary>Zeitraum bis:</summary>
    public DateTime EventZeitraumEnde { get; set; }
    /// <summary>Event von</summary>
    public Veranstaltung EventStart { get; set; }
    /// <summary>Event bis</summary>
    public Veranstaltung EventEnde { get; set; }
    /// <summary>Liste unabhängig, muss nicht von-bis sein</summary>
    public Veranstaltung[] Events { get; set; }
    /// <summary>Ids der Events, mit Semikolon getrennt</summary>
    public string EventIdListe { get; set; }
}
