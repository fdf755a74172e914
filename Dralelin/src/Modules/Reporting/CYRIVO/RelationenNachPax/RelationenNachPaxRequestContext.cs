/*
 * Typed counterpart of RelationenNachPaxFilterData, member for member the same as
 * RelationenDetailliertRequestContext. It holds the Zeitraum dates and Start/Ende pairs of
 * HauptVerkehrsAbschnitt, VerkehrsAbschnitt, StationCYRIVO, PersonenArt, ArtikelGruppe,
 * ZuAbschlag, Kassa, KassenKreis, Verkaeufer and Sortierung, plus Richtung and four list strings.
 * Only the first twelve members point to the filter's documentation.
 */
using System;

namespace Dralelin.Modules.Reporting.CYRIVO.RelationenNachPax
{
    public sealed class RelationenNachPaxRequestContext
    {
        ///<inheritdoc cref="RelationenNachPaxFilterData.ZeitraumStart"/>
        public DateTime ZeitraumStart { get; set; }

        ///<inheritdoc cref="RelationenNachPaxFilterData.ZeitraumEnde"/>
        public DateTime ZeitraumEnde { get; set; }

        ///<inheritdoc cref="RelationenNachPaxFilterData.HauptVaStart "/>
        public HauptVerkehrsAbschnitt HauptVaStart { get; set; }

        ///<inheritdoc cref="RelationenNachPaxFilterData.HauptVaEnde"/>
        public HauptVerkehrsAbschnitt HauptVaEnde { get; set; }

        ///<inheritdoc cref="RelationenNachPaxFilterData.VaStart "/>
        public VerkehrsAbschnitt VaStart { get; set; }

        ///<inheritdoc cref="RelationenNachPaxFilterData.VaEnde"/>
        public VerkehrsAbschnitt VaEnde { get; set; }

        ///<inheritdoc cref="RelationenNachPaxFilterData.VonStationStart "/>
        public StationCYRIVO VonStationStart { get; set; }

        ///<inheritdoc cref="RelationenNachPaxFilterData.VonStationEnde"/>
        public StationCYRIVO VonStationEnde { get; set; }

        ///<inheritdoc cref="RelationenNachPaxFilterData.NachStationStart "/>
        public StationCYRIVO NachStationStart { get; set; }

        ///<inheritdoc cref="RelationenNachPaxFilterData.NachStationEnde"/>
        public StationCYRIVO NachStationEnde { get; set; }

        ///<inheritdoc cref="RelationenNachPaxFilterData.PersonenartStart"/>
        public PersonenArt PersonenartStart { get; set; }

        ///<inheritdoc cref="RelationenNachPaxFilterData.PersonenartEnde"/>
        public PersonenArt PersonenartEnde { get; set; }

        /// <summary>
        /// Gruppe is held as ArtikelGruppe and KassaKreis as KassenKreis. Names follow the filter
        /// data while types follow the domain classes.
        /// </summary>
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
        /// Shares the RichtungCYRIVO type with the filter data, so a direct assignment compiles.
        /// </summary>
        public RichtungCYRIVO Richtung { get; set; }

        public Sortierung UmsatzSortKassaStart { get; set; }

        public Sortierung UmsatzSortKassaEnde { get; set; }

        public Sortierung UmsatzSortAccountStart { get; set; }

        public Sortierung UmsatzSortAccountEnde { get; set; }

        /// <summary>
        /// Non-nullable strings without initializers, so each is null until assigned.
        /// </summary>
        public string HauptVerkehrsAbschnittNrListe { get; set; }

        /// <summary>
        /// Called VerkehrsAbschnittIdListe here but VerkehrsAbschnittNrListe in the filter data, so
        /// name matching does not link them.
        /// </summary>
        public string VerkehrsAbschnittIdListe { get; set; }

        public string StationStartIdListe { get; set; }

        public string StationZielIdListe { get; set; }
    }
}
