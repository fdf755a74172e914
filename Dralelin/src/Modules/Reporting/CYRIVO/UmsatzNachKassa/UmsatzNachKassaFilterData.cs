/*
 * Holds the UmsatzNachKassa filter as strings, except the DateTime period. Unlike the other
 * FilterData classes here, it has no KursCHF and no KassenKreis pair.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.UmsatzNachKassa;

public sealed class UmsatzNachKassaFilterData
{
    public string Benutzer { get; set; }
    public DateTime UmsatzZeitraumStart { get; set; }
    public DateTime UmsatzZeitraumEnde { get; set; }
    public string UmsatzKassaStart { get; set; }
    public string UmsatzKassaEnde { get; set; }
    public string UmsatzVerkaeuferStart { get; set; }
    public string UmsatzVerkaeuferEnde { get; set; }
    public string UmsatzSortKassaStart { get; set; }
    public string UmsatzSortKassaEnde { get; set; }
    public string UmsatzSortAccountStart { get; set; }
    public string UmsatzSortAccountEnde { get; set; }

}
