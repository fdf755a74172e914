/*
 * Holds the UmsatzKassenkreise selection as typed objects: a period, Start and End pairs of
 * KassenKreis, Kassa and Verkaeufer, and two Sortierung pairs, one for Kassa and one for Account.
 * Unlike UmsatzKassenkreiseFilterData it has no Benutzer or KursCHF.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.UmsatzKassenkreise;

public sealed class UmsatzKassenkreiseRequestContext
{
    public DateTime UmsatzZeitraumStart { get; set; }
    public DateTime UmsatzZeitraumEnde { get; set; }
    public KassenKreis UmsatzKassenKreisStart { get; set; }
    public KassenKreis UmsatzKassenKreisEnde { get; set; }
    public Kassa UmsatzKassaStart { get; set; }
    public Kassa UmsatzKassaEnde { get; set; }
    public Verkaeufer UmsatzVerkaeuferStart { get; set; }
    public Verkaeufer UmsatzVerkaeuferEnde { get; set; }
    public Sortierung UmsatzSortKassaStart { get; set; }
    public Sortierung UmsatzSortKassaEnde { get; set; }
    public Sortierung UmsatzSortAccountStart { get; set; }
    public Sortierung UmsatzSortAccountEnde { get; set; }
}
