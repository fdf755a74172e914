/*
 * Holds the same period and bound pairs as the date filter data, minus Benutzer, but with Kassa,
 * Verkaeufer and Sortierung objects from CYRIVO in place of strings.
 */
using System;
using Dralelin.Modules.Reporting.CYRIVO;

namespace Dralelin.Modules.Reporting.ELDATRO.UmsatzZahlartKassaVerkaeuferDatum;

public sealed class UmsatzNachZahlartKassaVerkaeuferDatumRequestContext
{
    public DateTime UmsatzZeitraumStart { get; set; }
    public DateTime UmsatzZeitraumEnde { get; set; }
    /// <summary>
    /// The object bounds stay null until assigned.
    /// </summary>
    public Kassa UmsatzKassaStart { get; set; }
    public Kassa UmsatzKassaEnde { get; set; }
    public Verkaeufer UmsatzVerkaeuferStart { get; set; }
    public Verkaeufer UmsatzVerkaeuferEnde { get; set; }
    public Sortierung UmsatzSortKassaStart { get; set; }
    public Sortierung UmsatzSortKassaEnde { get; set; }
    public Sortierung UmsatzSortAccountStart { get; set; }
    public Sortierung UmsatzSortAccountEnde { get; set; }
}
