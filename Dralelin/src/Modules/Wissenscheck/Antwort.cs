/*
 * Holds one answer to a question: its text, points, flags, order and optional picture. CreateNew
 * returns an instance already marked with SetForInsert.
 */
namespace Dralelin.Modules.Wissenscheck
{
    public sealed class Antwort : DbEntity
    {
        #region Public Properties

        public int Id { get; set; }
        public string Text { get; set; }
        public bool KoKriterium { get; set; }
        public int? BildId { get; set; }

        /// <summary>
        /// Bild and BildId are separate properties, and nothing here keeps them in step.
        /// </summary>
        public Bild Bild { get; set; }

        public int FrageId { get; set; }
        /// <summary>
        /// Frage.GesamtPunkteZahl adds these values across a question's answers.
        /// </summary>
        public int Punkte { get; set; }
        public bool ErwarteteAntwort { get; set; }
        public int? Reihenfolge { get; set; }

        #endregion

        #region Public Methods

        public static Antwort CreateNew()
        {
            var antwort = new Antwort();
            antwort.SetForInsert();

            return antwort;
        }

        #endregion
    }
}
