/*
 * Holds the UmsatzNachHauptVA filter as strings, the DateTime period excepted: Benutzer, KursCHF,
 * and Start and End pairs for KassenKreis, Kassa, Verkaeufer, HauptVerkehrsAbschnitt, PersonenArt,
 * ZuAbschlag and both Sortierungs, plus three list strings.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.UmsatzNachHauptVA;

public sealed class UmsatzNachHauptVAFilterData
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
    public string UmsatzHauptVerkehrsAbschnittStart { get; set; }
    public string UmsatzHauptVerkehrsAbschnittEnde { get; set; }
    public string UmsatzPersonenArtStart { get; set; }
    public string UmsatzPersonenArtEnde { get; set; }
    public string UmsatzZuAbschlagStart { get; set; }
    public string UmsatzZuAbschlagEnde { get; set; }
    public string UmsatzSortKassaStart { get; set; }
    public string UmsatzSortKassaEnde { get; set; }
    public string UmsatzSortAccountStart { get; set; }
    public string UmsatzSortAccountEnde { get; set; }
    /// <summary>
    /// Each Liste field is one string, not a collection; this class does not fix its format.
    /// </summary>
    public string HauptVerkehrsAbschnittNrListe { get; set; }
    /// <summary>
    /// Named Nr here but Id in UmsatzNachHauptVARequestContext, so copying by property name would
    /// not match this field.
    /// </summary>
    public string VerkehrsAbschnittNrListe { get; set; }
    public string KassenKreisIdListe { get; set; }
}
