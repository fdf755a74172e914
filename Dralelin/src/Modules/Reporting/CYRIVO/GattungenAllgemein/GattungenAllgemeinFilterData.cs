using System;

namespace Dralelin.Modules.Reporting.CYRIVO.GattungenAllgemein;

/// <summary>Filterdaten für die allgemeine Gattungsübersicht</summary>
public sealed class GattungenAllgemeinFilterData
{
    /// <summary>Benutzername</summary>
    public string Benutzer { get; set; }
    /// <summary>Kurs in CHF</summary>
    public string KursCHF { get; set; }
    /// <summary>Zeitraum von</summary>
    public DateTime ZeitraumStart { get; set; }
    /// <summary>Zeitraum bis</summary>
    public DateTime ZeitraumEnde { get; set; }
    /// <summary>Personenart von</summary>
    public string PersonenartStart { get; set; }
    /// <summary>Personenart bis</summary>
    public string PersonenartEnde { get; set; }
    /// <summary>Zuschlag / Abschlag von</summary>
    public string ZuAbschlagStart { get; set; }
    /// <summary>Zuschlag / Abschlag bis</summary>
    public string ZuAbschlagEnde { get; set; }
    /// <summary>Kasse von</summary>
    public string KassaStart { get; set; }
    /// <summary>Kasse bis</summary>
    public string KassaEnde { get; set; }
    /// <summary>Kassenkreiss von</summary>
    public string KassenKreisStart { get; set; }
    /// <summary>Kassenkreiss bis</summary>
    public string KassenKreisEnde { get; set; }
    /// <summary>Verkäufer von</summary>
    public string VerkaeuferStart { get; set; }
    /// <summary>Verkäufer bis</summary>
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
