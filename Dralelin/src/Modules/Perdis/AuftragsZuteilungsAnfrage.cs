using System;

namespace Dralelin.Modules.Perdis
{
    /// <summary>
    /// One request to allocate an order to a staff member inside a shift; travel times are optional
    /// and counted in minutes.
    /// </summary>
    public sealed class AuftragsZuteilungsAnfrage
    {
        public int Id { get; set; }
        public int MandantId { get; set; }
        public Mitarbeiter Mitarbeiter { get; set; }
        public Dienst Dienst { get; set; }
        public Dauer AngefragteDauer { get; set; }
        public Strecke AngefragteStrecke { get; set; }
        public int? WegezeitZumAuftragInMinuten { get; set; }
        public int? WegezeitZurPauseInMinuten { get; set; }
        public PausenLage PausenLage { get; set; }
        public PerdisAntwort Antwort { get; set; }

        /// <summary>
        /// Der fachliche Datumsbezug des Auftrage, in Perdis auch "Geplanter Einsatzbeginn" oder GEB an anderen Stellen im Code genannt.
        /// Der genaue Uhrzeitpunkt wird in weiteren Feldern geliefert
        /// </summary>
        public DateTime BezugsTag { get; set; }
    }
}
