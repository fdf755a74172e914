/*
 * Holds the UmsatzKassenkreise filter as plain strings, with only the period typed as DateTime. It
 * uses the same property names as UmsatzKassenkreiseRequestContext, but holds text where that
 * class holds KassenKreis, Kassa, Verkaeufer and Sortierung objects, and adds Benutzer and
 * KursCHF.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.UmsatzKassenkreise;

public sealed class UmsatzKassenkreiseFilterData
{
    public string Benutzer { get; set; }
    public string KursCHF { get; set; }
    public DateTime UmsatzZeitraumStart { get; set; }
    public DateTime UmsatzZeitraumEnde { get; set; }
    public string UmsatzKassenKreisStart { get; set; }
    public string UmsatzKassenKreisEnde { get; set; }
    public string UmsatzKassaStart { get; set; }
    public string UmsatzKassaEnde { get; set; }
    public string UmsatzVerkaeuferStart { get; set; }
    public string UmsatzVerkaeuferEnde { get; set; }
    public string UmsatzSortKassaStart { get; set; }
    public string UmsatzSortKassaEnde { get; set; }
    public string UmsatzSortAccountStart { get; set; }
    public string UmsatzSortAccountEnde { get; set; }

}
