/*
 * Carries a report filter as simple values: a Benutzer string, a DateTime period, and string start
 * and end bounds for Kassa, Verkaeufer and the two sort ranges.
 */
using System;

namespace Dralelin.Modules.Reporting.ELDATRO.UmsatzZahlartKassaVerkaeuferDatum;

public sealed class UmsatzNachZahlartKassaVerkaeuferDatumFilterData
{
    public string Benutzer { get; set; }
    public DateTime UmsatzZeitraumStart { get; set; }
    public DateTime UmsatzZeitraumEnde { get; set; }
    /// <summary>
    /// Nothing here checks that a start bound comes before its end.
    /// </summary>
    public string UmsatzKassaStart { get; set; }
    public string UmsatzKassaEnde { get; set; }
    public string UmsatzVerkaeuferStart { get; set; }
    public string UmsatzVerkaeuferEnde { get; set; }
    public string UmsatzSortKassaStart { get; set; }
    public string UmsatzSortKassaEnde { get; set; }
    public string UmsatzSortAccountStart { get; set; }
    public string UmsatzSortAccountEnde { get; set; }
}
