/*
 * Adds a person's name, home unit, completion flag, category and account id to an exam; AccountId
 * is a string here.
 */
namespace Dralelin.Modules.Wissenscheck
{
    public sealed class PruefungZugewiesen : Pruefung
    {
        #region Public Properties
        public string Vorname { get; set; }

        public string Nachname { get; set; }

        public string HeimatDienststelle { get; set; }

        public bool Durchgefuehrt { get; set; }

        public string Kategorie { get; set; }
        public string AccountId { get; set; }

        #endregion
    }
}
