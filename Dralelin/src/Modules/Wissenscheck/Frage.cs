/*
 * Holds one question, its weight, an optional picture and its answers, and totals the answers'
 * points. The constructor starts with an empty answer list, and CreateNew also calls SetForInsert.
 */
using System.Collections.Generic;
using System.Linq;

namespace Dralelin.Modules.Wissenscheck
{
    public sealed class Frage : DbEntity
    {
        #region Public Properties

        public int Id { get; set; }

        /// <remarks> Schlüssel --> <see cref="WLDienstelle.Inbetriebnahme"/></remarks>
        public int DienstelleId { get; set; }

        public string Bereich { get; set; }
        public string Titel { get; set; }

        public string InternerTitel { get; set; }
        public string Fragestellung { get; set; }
        public int Gewichtung { get; set; }
        public int? BildId { get; set; }

        public Bild Bild { get; set; }

        public List<Antwort> Antworten { get; set; }

        /// <summary>
        /// For answers worth 2, 3 and 0 the total is 5; a null or empty list gives 0, and Sum
        /// throws OverflowException if the int total overflows.
        /// </summary>
        public int GesamtPunkteZahl => Antworten?.Count > 0
            ? Antworten.Sum(a => a.Punkte)
            : 0;

        #endregion

        #region Constructors

        public Frage()
        {
            Antworten = new List<Antwort>();
        }
        #endregion

        #region Public Methods

        public static Frage CreateNew()
        {
            var frage = new Frage();
            frage.SetForInsert();

            return frage;
        }

        #endregion
    }
}
