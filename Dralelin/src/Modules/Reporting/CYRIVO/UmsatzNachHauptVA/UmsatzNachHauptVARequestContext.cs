/*
 * Holds the UmsatzNachHauptVA selection as typed objects: a period, Start and End pairs of
 * KassenKreis, Kassa, Verkaeufer, HauptVerkehrsAbschnitt, PersonenArt, ZuAbschlag and two
 * Sortierung pairs, plus three list strings. It carries no Benutzer or KursCHF, which
 * UmsatzNachHauptVAFilterData has.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.UmsatzNachHauptVA;

public sealed class UmsatzNachHauptVARequestContext
{
    public DateTime UmsatzZeitraumStart { get; set; }
    public DateTime UmsatzZeitraumEnde { get; set; }
    public KassenKreis UmsatzKassenKreisStart { get; set; }
    public KassenKreis UmsatzKassenKreisEnde { get; set; }
    public Kassa UmsatzKassaStart { get; set; }
    public Kassa UmsatzKassaEnde { get; set; }
    public Verkaeufer UmsatzVerkaeuferStart { get; set; }
    public Verkaeufer UmsatzVerkaeuferEnde { get; set; }
    public HauptVerkehrsAbschnitt UmsatzHauptVerkehrsAbschnittStart { get; set; }
    public HauptVerkehrsAbschnitt UmsatzHauptVerkehrsAbschnittEnde { get; set; }
    public PersonenArt UmsatzPersonenArtStart { get; set; }
    public PersonenArt UmsatzPersonenArtEnde { get; set; }
    public ZuAbschlag UmsatzZuAbschlagStart { get; set; }
    public ZuAbschlag UmsatzZuAbschlagEnde { get; set; }
    public Sortierung UmsatzSortKassaStart { get; set; }
    public Sortierung UmsatzSortKassaEnde { get; set; }
    public Sortierung UmsatzSortAccountStart { get; set; }
    public Sortierung UmsatzSortAccountEnde { get; set; }
    public string HauptVerkehrsAbschnittNrListe { get; set; }

    /// <summary>
    /// Named Id here but Nr in UmsatzNachHauptVAFilterData, while the HauptVerkehrsAbschnitt list
    /// uses Nr in both.
    /// </summary>
    public string VerkehrsAbschnittIdListe { get; set; }
    public string KassenKreisIdListe { get; set; }
}
