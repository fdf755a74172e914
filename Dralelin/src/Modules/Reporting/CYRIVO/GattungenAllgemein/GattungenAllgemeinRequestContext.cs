using System;

namespace Dralelin.Modules.Reporting.CYRIVO.GattungenAllgemein;

/// <summary>Kontext mit den Filterbedingungen für die Gattungsübersicht allgemein</summary>
public sealed class GattungenAllgemeinRequestContext
{
    /// <summary>Zeitraum von</summary>
    public DateTime ZeitraumStart { get; set; }
    /// <summary>Zeitraum bis</summary>
    public DateTime ZeitraumEnde { get; set; }
    /// <summary>Personenart von</summary>
    public PersonenArt PersonenartStart { get; set; }
    /// <summary>Personenart bis</summary>
    public PersonenArt PersonenartEnde { get; set; }
    /// <summary>Zuschlag / Abschlag von</summary>
    public ZuAbschlag ZuAbschlagStart { get; set; }
    /// <summary>Zuschlag / Abschlag bis</summary>
    public ZuAbschlag ZuAbschlagEnde { get; set; }
    /// <summary>Kasse von</summary>
    public Kassa KassaStart { get; set; }
    /// <summary>Kasse bis</summary>
    public Kassa KassaEnde { get; set; }
    /// <summary>Kassenkreis von</summary>
    public KassenKreis KassenKreisStart { get; set; }
    /// <summary>Kassenkreis bis</summary>
    public KassenKreis KassenKreisEnde { get; set; }
    /// <summary>Verkäufer von</summary>
    public Verkaeufer VerkaeuferStart { get; set; }
    /// <summary>Verkäufer bis</summary>
    public Verkaeufer VerkaeuferEnde { get; set; }
    /// <summary>Sortierung der Kassen von</summary>
    public Sortierung UmsatzSortKassaStart { get; set; }
    /// <summary>Sortierung der Kassen bis</summary>
    public Sortierung UmsatzSortKassaEnde { get; set; }
    /// <summary>Sortierung der Accounts von</summary>
    public Sortierung UmsatzSortAccountStart { get; set; }
    /// <summary>Sortierung der Accounts bis</summary>
    public Sortierung UmsatzSortAccountEnde { get; set; }
}
