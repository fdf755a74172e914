using Briraria;

namespace Dralelin.Modules.Perdis
{
    /// <summary>
    /// Datenquelle für die Bestimmung der Quelle für Abgangsdaten von Tutorzettel (Remos/Perdis)
    /// </summary>
    public enum RemosDatenQuelle
    {
        /// <summary>
        /// Keine
        /// </summary>
        [EnumCodeLongText("N", "None")]
        None,

        /// <summary>
        /// Remos
        /// </summary>
        [EnumCodeLongText("R", "Remos")]
        Remos,

        /// <summary>
        /// Perdis
        /// </summary>
        [EnumCodeLongText("P", "Perdis")]
        Perdis
    }
}
