/*
 * Typed counterpart of RelationenDetailliertFilterData. Besides the Zeitraum dates, every string
 * Start/Ende pair becomes a pair of HauptVerkehrsAbschnitt, VerkehrsAbschnitt, StationCYRIVO,
 * PersonenArt, ArtikelGruppe, ZuAbschlag, Kassa, KassenKreis, Verkaeufer or Sortierung. The first
 * twelve members reuse the filter's documentation and the rest carry none, while Richtung and the
 * four list strings keep their filter shape.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.RelationenDetailliert
{
    public sealed class RelationenDetailliertRequestContext
    {
        ///<inheritdoc cref="RelationenDetailliertFilterData.ZeitraumStart"/>
        public DateTime ZeitraumStart { get; set; }

        ///<inheritdoc cref="RelationenDetailliertFilterData.ZeitraumEnde"/>
        public DateTime ZeitraumEnde { get; set; }

        ///<inheritdoc cref="RelationenDetailliertFilterData.HauptVaStart "/>
        public HauptVerkehrsAbschnitt HauptVaStart { get; set; }

        ///<inheritdoc cref="RelationenDetailliertFilterData.HauptVaEnde"/>
        public HauptVerkehrsAbschnitt HauptVaEnde { get; set; }

        ///<inheritdoc cref="RelationenDetailliertFilterData.VaStart "/>
        public VerkehrsAbschnitt VaStart { get; set; }

        ///<inheritdoc cref="RelationenDetailliertFilterData.VaEnde"/>
        public VerkehrsAbschnitt VaEnde { get; set; }

        ///<inheritdoc cref="RelationenDetailliertFilterData.VonStationStart "/>
        public StationCYRIVO VonStationStart { get; set; }

        ///<inheritdoc cref="RelationenDetailliertFilterData.VonStationEnde"/>
        public StationCYRIVO VonStationEnde { get; set; }

        ///<inheritdoc cref="RelationenDetailliertFilterData.NachStationStart "/>
        public StationCYRIVO NachStationStart { get; set; }

        ///<inheritdoc cref="RelationenDetailliertFilterData.NachStationEnde"/>
        public StationCYRIVO NachStationEnde { get; set; }

        ///<inheritdoc cref="RelationenDetailliertFilterData.PersonenartStart"/>
        public PersonenArt PersonenartStart { get; set; }

        ///<inheritdoc cref="RelationenDetailliertFilterData.PersonenartEnde"/>
        public PersonenArt PersonenartEnde { get; set; }

        /// <summary>
        /// From here on the inheritdoc references stop. Names follow the filter members, while
        /// Gruppe is held as ArtikelGruppe and KassaKreis as KassenKreis.
        /// </summary>
        public ArtikelGruppe GruppeStart { get; set; }

        public ArtikelGruppe GruppeEnde { get; set; }

        public ZuAbschlag ZuAbschlagStart { get; set; }

        public ZuAbschlag ZuAbschlagEnde { get; set; }

        /// <summary>
        /// Kassa and KassaKreis bounds are separate pairs, so a Kassa range and a KassenKreis range
        /// can be set independently of each other.
        /// </summary>
        public Kassa KassaStart { get; set; }

        public Kassa KassaEnde { get; set; }

        public KassenKreis KassaKreisStart { get; set; }

        public KassenKreis KassaKreisEnde { get; set; }

        public Verkaeufer VerkaeuferStart { get; set; }

        public Verkaeufer VerkaeuferEnde { get; set; }

        /// <summary>
        /// Same RichtungCYRIVO type as in the filter data, so it can be assigned across directly.
        /// </summary>
        public RichtungCYRIVO Richtung { get; set; }

        public Sortierung UmsatzSortKassaStart { get; set; }

        public Sortierung UmsatzSortKassaEnde { get; set; }

        public Sortierung UmsatzSortAccountStart { get; set; }

        public Sortierung UmsatzSortAccountEnde { get; set; }

        /// <summary>
        /// Declared non-nullable but not initialized, so these four strings are null until a caller
        /// assigns them.
        /// </summary>
        public string HauptVerkehrsAbschnittNrListe { get; set; }

        /// <summary>
        /// Named VerkehrsAbschnittIdListe, whereas the filter data calls this list
        /// VerkehrsAbschnittNrListe, so a copy that matches names would leave it unset.
        /// </summary>
        public string VerkehrsAbschnittIdListe { get; set; }

        public string StationStartIdListe { get; set; }

        public string StationZielIdListe { get; set; }
    }
}
