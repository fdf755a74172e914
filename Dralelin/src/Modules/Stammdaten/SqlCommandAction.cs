namespace Dralelin.Modules.Stammdaten
{
    /// <summary>
    /// Enumeration von Typen des häufigsten möglichen Command für die Datenbank
    /// </summary>
    public enum SqlCommandAction
    {
        /// <summary>
        /// Einfügen
        /// </summary>
        Insert,

        /// <summary>
        /// Aktualisieren
        /// </summary>
        Update,

        /// <summary>
        /// Löschen
        /// </summary>
        Delete
    }
}
