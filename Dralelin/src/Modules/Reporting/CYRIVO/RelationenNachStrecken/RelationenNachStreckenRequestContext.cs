using System;

namespace Dralelin.Modules.Reporting.CYRIVO.RelationenNachStrecken
{
    /// <summary>
    /// Resolved parameters for the route relations report: each filter is a Start/End pair that
    /// bounds a range, and the four string lists carry the selection as text.
    /// </summary>
    public sealed class RelationenNachStreckenRequestContext
    {
        /// <summary>
        /// Zeitraum Start
        /// </summary>
        public DateTime ZeitraumStart { get; set; }

        /// <summary>
        /// Zeitraum Ende
        /// </summary>
        public DateTime ZeitraumEnde { get; set; }

        /// <summary>
        /// Hauptverkehrsabschnitt Start 
        /// </summary>
        public HauptVerkehrsAbschnitt HauptVaStart { get; set; }

        /// <summary>
        /// Hauptverkehrsabschnitt Ende 
        /// </summary>
        public HauptVerkehrsAbschnitt HauptVaEnde { get; set; }

        /// <summary>
        /// Verkehrsabschnitt Start 
        /// </summary>
        public VerkehrsAbschnitt VaStart { get; set; }

        /// <summary>
        /// Verkehrsabschnitt Ende 
        /// </summary>
        public VerkehrsAbschnitt VaEnde { get; set; }

        /// <summary>
        /// Von Station Start 
        /// </summary>
        public StationCYRIVO VonStationStart { get; set; }

        /// <summary>
        /// Von Station Ende 
        /// </summary>
        public StationCYRIVO VonStationEnde { get; set; }

        /// <summary>
        /// Nach Station Start
        /// </summary>
        public StationCYRIVO NachStationStart { get; set; }

        /// <summary>
        /// Nach Station Ende 
        /// </summary>
        public StationCYRIVO NachStationEnde { get; set; }

        /// <summary>
        /// Personenart Start  
        /// </summary>
        public PersonenArt PersonenartStart { get; set; }

        /// <summary>
        /// Personenart Ende 
        /// </summary>
        public PersonenArt PersonenartEnde { get; set; }

        /// <summary>
        /// Gruppe Start  
        /// </summary>
        public ArtikelGruppe GruppeStart { get; set; }

        /// <summary>
        /// Gruppe Ende 
        /// </summary>
        public ArtikelGruppe GruppeEnde { get; set; }

        /// <summary>
        /// Zuschlag Start 
        /// </summary>
        public ZuAbschlag ZuAbschlagStart { get; set; }

        /// <summary>
        /// Zuschlag Ende 
        /// </summary>
        public ZuAbschlag ZuAbschlagEnde { get; set; }

        /// <summary>
        /// Kassa Start  
        /// </summary>
        public Kassa KassaStart { get; set; }

        /// <summary>
        /// Kassa Ende 
        /// </summary>
        public Kassa KassaEnde { get; set; }

        /// <summary>
        /// Kassaenkreis Start  
        /// </summary>
        public KassenKreis KassaKreisStart { get; set; }

        /// <summary>
        /// Kassenkreis Ende 
        /// </summary>
        public KassenKreis KassaKreisEnde { get; set; }

        /// <summary>
        /// Verkäufer Start 
        /// </summary>
        public Verkaeufer VerkaeuferStart { get; set; }

        /// <summary>
        /// Verkäufer Ende 
        /// </summary>
        public Verkaeufer VerkaeuferEnde { get; set; }

        /// <summary>
        /// Richtung CYRIVO 
        /// </summary>
        public RichtungCYRIVO Richtung { get; set; }

        /// <summary>
        /// Umsatz Sortierung Kassa Start 
        /// </summary>
        public Sortierung UmsatzSortKassaStart { get; set; }

        /// <summary>
        /// Umsatz Sortierung Kassa Ende 
        /// </summary>
        public Sortierung UmsatzSortKassaEnde { get; set; }

        /// <summary>
        /// Umsatz Sortierung Account Start 
        /// </summary>
        public Sortierung UmsatzSortAccountStart { get; set; }

        /// <summary>
        /// Umsatz Sortierung Account Ende 
        /// </summary>
        public Sortierung UmsatzSortAccountEnde { get; set; }

        /// <summary>
        /// List of main traffic section numbers; the Start/End pair and this list both describe the
        /// section selection, so keep them consistent when changing either.
        /// </summary>
        public string HauptVerkehrsAbschnittNrListe { get; set; }

        /// <summary>
        /// Holds section ids, while the filter data carries section numbers under the name
        /// VerkehrsAbschnittNrListe.
        /// </summary>
        public string VerkehrsAbschnittIdListe { get; set; }

        /// <summary>
        /// Departure station ids as one string.
        /// </summary>
        public string StationStartIdListe { get; set; }

        /// <summary>
        /// Destination station ids as one string.
        /// </summary>
        public string StationZielIdListe { get; set; }
    }
}
