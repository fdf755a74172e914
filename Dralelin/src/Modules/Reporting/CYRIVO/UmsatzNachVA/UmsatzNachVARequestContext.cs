/*
 * Holds the UmsatzNachVA selection as typed objects: a period and Start and End pairs of
 * KassenKreis, Kassa, Verkaeufer, VerkehrsAbschnitt and two Sortierung. Property names match
 * UmsatzNachVAFilterData, which adds Benutzer and KursCHF, so keep renames in step.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.UmsatzNachVA;

public sealed class UmsatzNachVARequestContext
{
    public DateTime UmsatzNachVAZeitraumStart { get; set; }
    public DateTime UmsatzNachVAZeitraumEnde { get; set; }
    public KassenKreis UmsatzNachVAKassenKreisStart { get; set; }
    public KassenKreis UmsatzNachVAKassenKreisEnde { get; set; }
    public Kassa UmsatzNachVAKassaStart { get; set; }
    public Kassa UmsatzNachVAKassaEnde { get; set; }
    public Verkaeufer UmsatzNachVAVerkaeuferStart { get; set; }
    public Verkaeufer UmsatzNachVAVerkaeuferEnde { get; set; }
    public VerkehrsAbschnitt UmsatzVerkehrsAbschnittStart { get; set; }
    public VerkehrsAbschnitt UmsatzVerkehrsAbschnittEnde { get; set; }
    public Sortierung UmsatzSortKassaStart { get; set; }
    public Sortierung UmsatzSortKassaEnde { get; set; }
    public Sortierung UmsatzSortAccountStart { get; set; }
    public Sortierung UmsatzSortAccountEnde { get; set; }
}
