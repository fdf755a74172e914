/*
 * Holds the UmsatzNachKassa selection as typed objects: a period and Start and End pairs of Kassa,
 * Verkaeufer and two Sortierung, matching UmsatzNachKassaFilterData without Benutzer.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.UmsatzNachKassa;

public sealed class UmsatzNachKassaRequestContext
{
    public DateTime UmsatzZeitraumStart { get; set; }
    public DateTime UmsatzZeitraumEnde { get; set; }
    public Kassa UmsatzKassaStart { get; set; }
    public Kassa UmsatzKassaEnde { get; set; }
    public Verkaeufer UmsatzVerkaeuferStart { get; set; }
    public Verkaeufer UmsatzVerkaeuferEnde { get; set; }
    public Sortierung UmsatzSortKassaStart { get; set; }
    public Sortierung UmsatzSortKassaEnde { get; set; }
    public Sortierung UmsatzSortAccountStart { get; set; }
    public Sortierung UmsatzSortAccountEnde { get; set; }
}
