/*
 * Holds the UmsatzNachVA filter as strings, except the DateTime period: Benutzer, KursCHF and
 * Start and End pairs for KassenKreis, Kassa, Verkaeufer, VerkehrsAbschnitt and two Sortierungs.
 * Some names carry an UmsatzNachVA prefix and others only Umsatz, exactly as in
 * UmsatzNachVARequestContext.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.UmsatzNachVA;

public sealed class UmsatzNachVAFilterData
{
    public string Benutzer { get; set; }
    public string KursCHF { get; set; }
    public DateTime UmsatzNachVAZeitraumStart { get; set; }
    public DateTime UmsatzNachVAZeitraumEnde { get; set; }
    public string UmsatzNachVAKassenKreisStart { get; set; }
    public string UmsatzNachVAKassenKreisEnde { get; set; }
    public string UmsatzNachVAKassaStart { get; set; }
    public string UmsatzNachVAKassaEnde { get; set; }
    public string UmsatzNachVAVerkaeuferStart { get; set; }
    public string UmsatzNachVAVerkaeuferEnde { get; set; }
    public string UmsatzVerkehrsAbschnittStart { get; set; }
    public string UmsatzVerkehrsAbschnittEnde { get; set; }
    public string UmsatzSortKassaStart { get; set; }
    public string UmsatzSortKassaEnde { get; set; }
    public string UmsatzSortAccountStart { get; set; }
    public string UmsatzSortAccountEnde { get; set; }

}
