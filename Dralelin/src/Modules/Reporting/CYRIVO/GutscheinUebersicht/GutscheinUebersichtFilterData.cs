using System;

namespace Dralelin.Modules.Reporting.CYRIVO.GutscheinUebersicht;

/// <summary>Filterdaten für die Gutscheinübersicht</summary>
public sealed class GutscheinUebersichtFilterData
{
    /// <summary>Benutzername</summary>
    public string Benutzer { get; set; }
    /// <summary>Kurs in CHF</summary>
    public string KursCHF { get; set; }
    /// <summary>Ausgabedatum bis</summary>
    public DateTime AusgabeDatumBis { get; set; }
    /// <summary>Ausgabedatum von</summary>
    public DateTime AusgabeDatumVon { get; set; }
    /// <summary>Ausgabe Kasse von</summary>
    public string AusgabeKasseVon { get; set; }
    /// <summary>Ausgabe Kasse bis</summary>
    public string AusgabeKasseBis { get; set; }
    /// <summary>Status</summary>
    public string Status { get; set; }
}
