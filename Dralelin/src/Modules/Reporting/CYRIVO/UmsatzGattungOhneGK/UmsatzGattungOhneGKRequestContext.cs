/*
 * Carries the same fields as UmsatzGattungRequestContext: a Benutzer, KursCHF as text, a date
 * period, Start and End pairs for stations, sections, PersonenArt, ArtikelGruppe, ZuAbschlag,
 * Kassa, KassenKreis and Verkaeufer, and one Richtung. No property is checked or defaulted, so the
 * entity references stay null until assigned.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.UmsatzGattungOhneGK;

public sealed class UmsatzGattungOhneGKRequestContext
{
    public String Benutzer { get; set; }
    /// <summary>
    /// Kept as text; this class never parses the value.
    /// </summary>
    public String KursCHF { get; set; }
    public DateTime ZeitraumStart { get; set; }
    public DateTime ZeitraumEnde { get; set; }
    public HauptVerkehrsAbschnitt HauptVaStart { get; set; }
    public HauptVerkehrsAbschnitt HauptVaEnde { get; set; }
    public VerkehrsAbschnitt VaStart { get; set; }
    public VerkehrsAbschnitt VaEnde { get; set; }
    public StationCYRIVO VonStationStart { get; set; }
    public StationCYRIVO VonStationEnde { get; set; }
    public StationCYRIVO NachStationStart { get; set; }
    public StationCYRIVO NachStationEnde { get; set; }
    public PersonenArt PersonenartStart { get; set; }
    public PersonenArt PersonenartEnde { get; set; }
    public ArtikelGruppe GruppeStart { get; set; }
    public ArtikelGruppe GruppeEnde { get; set; }
    public ZuAbschlag ZuAbschlagStart { get; set; }
    public ZuAbschlag ZuAbschlagEnde { get; set; }
    public Kassa KassaStart { get; set; }
    public Kassa KassaEnde { get; set; }
    public KassenKreis KassaKreisStart { get; set; }
    public KassenKreis KassaKreisEnde { get; set; }
    public Verkaeufer VerkaeuferStart { get; set; }
    public Verkaeufer VerkaeuferEnde { get; set; }
    /// <summary>
    /// A single value, not a Start and End pair like the other entity selections.
    /// </summary>
    public RichtungCYRIVO Richtung { get; set; }
}
