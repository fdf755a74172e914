using System;

namespace Dralelin.Modules.Reporting.CYRIVO.GutscheinUebersicht;

/// <summary>Kontext mit den Filterbedingungen für die Gutscheinübersicht</summary>
public sealed class GutscheinUebersichtRequestContext
{
    /// <summary>Ausgabedatum bis</summary>
    public DateTime AusgabeDatumBis { get; set; }
    /// <summary>Ausgabedatum von</summary>
    public DateTime AusgabeDatumVon { get; set; }
    /// <summary>Kasse Ausgabe von</summary>
    public Kassa AusgabeKasseVon { get; set; }
    /// <summary>Kasse Ausgabe bis</summary>
    public Kassa AusgabeKasseBis { get; set; }
    /// <summary>Status</summary>
    public string Status { get; set; }
}
