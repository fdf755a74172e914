/*
 * Raw filter input for the RelationenDetailliert report. It holds a Zeitraum date pair, nullable
 * string Start/Ende pairs for HauptVa, Va, stations, Personenart, Gruppe, ZuAbschlag, Kassa,
 * KassaKreis, Verkaeufer and two sort keys, a typed Richtung, and four list strings. Benutzer and
 * KursCHF have no counterpart in RelationenDetailliertRequestContext.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.RelationenDetailliert
{
    public sealed class RelationenDetailliertFilterData
    {
        public string? Benutzer { get; set; }
        public string? KursCHF { get; set; }
        public DateTime ZeitraumStart { get; set; }
        public DateTime ZeitraumEnde { get; set; }
        public string? HauptVaStart { get; set; }
        public string? HauptVaEnde { get; set; }
        public string? VaStart { get; set; }
        public string? VaEnde { get; set; }
        public string? VonStationStart { get; set; }
        public string? VonStationEnde { get; set; }
        public string? NachStationStart { get; set; }
        public string? NachStationEnde { get; set; }
        public string? PersonenartStart { get; set; }
        public string? PersonenartEnde { get; set; }
        public string? GruppeStart { get; set; }
        public string? GruppeEnde { get; set; }
        public string? ZuAbschlagStart { get; set; }
        public string? ZuAbschlagEnde { get; set; }
        public string? KassaStart { get; set; }
        public string? KassaEnde { get; set; }
        public string? KassaKreisStart { get; set; }
        public string? KassaKreisEnde { get; set; }
        public string? VerkaeuferStart { get; set; }
        public string? VerkaeuferEnde { get; set; }
        /// <summary>
        /// The only member already typed as its domain type, so the request context can hold the
        /// same RichtungCYRIVO value unchanged.
        /// </summary>
        public RichtungCYRIVO Richtung { get; set; }
        public string? UmsatzSortKassaStart { get; set; }
        public string? UmsatzSortKassaEnde { get; set; }
        public string? UmsatzSortAccountStart { get; set; }
        public string? UmsatzSortAccountEnde { get; set; }
        public string? HauptVerkehrsAbschnittNrListe { get; set; }
        /// <summary>
        /// Named NrListe here, while the request context calls it VerkehrsAbschnittIdListe.
        /// HauptVerkehrsAbschnittNrListe and the two station lists keep the same names on both
        /// sides.
        /// </summary>
        public string? VerkehrsAbschnittNrListe { get; set; }
        public string? StationStartIdListe { get; set; }
        public string? StationZielIdListe { get; set; }
    }
}
