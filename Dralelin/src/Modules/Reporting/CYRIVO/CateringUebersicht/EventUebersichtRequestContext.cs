using System;

namespace Dralelin.Modules.Reporting.CYRIVO.CateringUebersicht;

/// <summary>
/// Kontext für die Catering-Event-Übersicht
/// </summary>
public sealed class EventUebersichtRequestContext
{
    /// <summary>Catering Datum</summary>
    public DateTime? CateringDate { get; set; }
    /// <summary>Event ID</summary>
    public int EventId { get; set; }
}
