using System;

namespace Dralelin.Modules.Reporting.CYRIVO.CateringUebersicht;

/// <summary>
/// Kontext für die Catering-Event-Übersicht
/// </summary>
public sealed class CateringEventUebersichtRequestContext
{
    /// <summary>Catering Datum Start</summary>
    public DateTime? CateringDate { get; set; }
}
