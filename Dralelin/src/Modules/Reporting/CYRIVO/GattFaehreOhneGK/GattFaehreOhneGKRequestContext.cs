using System;

namespace Dralelin.Modules.Reporting.CYRIVO.GattFaehreOhneGK;

/// <summary>Kontext mit den Filterbedingungen für die Gattungsübersicht ohne GK</summary>
public sealed class GattFaehreOhneGKRequestContext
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
}
