using System;

namespace Dralelin.Modules.Reporting.CYRIVO.GattFaehreOhneGK;

/// <summary>Filterdaten für die Gattungsübersicht ohne GK</summary>
public sealed class GattFaehreOhneGKFilterData
{
    /// <summary>Benutzername</summary>
    public string Benutzer { get; set; }
    /// <summary>Kurs in CHF</summary>
    public string KursCHF { get; set; }
    /// <summary>Zeitraum von</summary>
    public DateTime ZeitraumStart { get; set; }
    /// <summary>Zeitraum bis</summary>
    public DateTime ZeitraumEnde { get; set; }
    /// <summary>Kasse</summary>
    public string KassaStart { get; set; }
    /// <summary>Kasse</summary>
    public string KassaEnde { get; set; }
    /// <summary>Kassenkreis</summary>
    public string KassenKreisStart { get; set; }
    /// <summary>Kassenkreis</summary>
    public string KassenKreisEnde { get; set; }
    /// <summary>Verkäufer</summary>
    public string VerkaeuferStart { get; set; }
    /// <summary>Verkäufer</summary>
    public string VerkaeuferEnde { get; set; }
}
