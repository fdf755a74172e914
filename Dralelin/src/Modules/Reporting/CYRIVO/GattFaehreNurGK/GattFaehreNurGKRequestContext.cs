using System;

namespace Dralelin.Modules.Reporting.CYRIVO.GattFaehreNurGK;

/// <summary>Kontext mit den Filterbedingungen für die Gattungsübersicht nur GK</summary>
public sealed class GattFaehreNurGKRequestContext
{
    /// <summary>Zeitraum von</summary>
    public DateTime ZeitraumStart { get; set; }
    /// <summary>Zeitraum bis</summary>
    public DateTime ZeitraumEnde { get; set; }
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
