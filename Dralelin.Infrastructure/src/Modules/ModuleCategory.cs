using Briraria;

namespace Dralelin.Infrastructure.Modules
{
    /// <summary>
    /// Definiert die Kategorien von Modulen.
    /// </summary>
    public enum ModuleCategory
    {
        /// <summary>
        /// Keine Kategorie.
        /// </summary>
        None = 0,

        /// <summary>
        /// Datei-Modulkategorie.
        /// </summary>
        Datei = 1,

        /// <summary>
        /// Übersicht-Modulkategorie.
        /// </summary>
        [EnumDisplayName("Übersicht")]
        Overview = 2,

        /// <summary>
        /// Verwaltung-Modulkategorie.
        /// </summary>
        Module = 3,

        /// <summary>
        /// Auswertungen-Modulkategorie.
        /// </summary>
        Auswertungen = 4,

        /// <summary>
        /// Stammdaten-Modulkategorie.
        /// </summary>
        Stammdaten = 5,

        /// <summary>
        /// Einstellungen-Modulkategorie.
        /// </summary>
        Einstellungen = 6,

        /// <summary>
        /// Hilfe-Modulkategorie.
        /// </summary>
        Hilfe = 7
    }
}
