using System;

namespace Dralelin.Modules.Reporting.CYRIVO.GattFaehreNurGK;

/// <summary>Filterdaten für die Gattungsübersicht mit GK</summary>
public sealed class GattFaehreNurGKFilterData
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
    /// <summary>Sortierung der Kasssen vom</summary>
    public string UmsatzSortKassaStart { get; set; }
    /// <summary>Sortierung der Kassen bis</summary>
    public string UmsatzSortKassaEnde { get; set; }
    /// <summary>Sortierung des Accounts von</summary>
    public string UmsatzSortAccountStart { get; set; }
    /// <summary>Sortierung des Accounts bis</summary>
    public string UmsatzSortAccountEnde { get; set; }
}
