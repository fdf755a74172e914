using Briraria;

namespace Dralelin.Modules.Perdis
{
    /// <summary>
    /// Aufzählung des Schweregrades für die Antwort von Perdis
    /// </summary>
    public enum PerdisAntwortSchweregrad
    {
        /// <summary>
        /// Informative Antwort
        /// </summary>
        [EnumCodeLongText("Info", "Info")]
        Info,

        /// <summary>
        /// Warnung
        /// </summary>
        [EnumCodeLongText("Warn", "Warnung")]
        Warning,

        /// <summary>
        /// Fehler
        /// </summary>
        [EnumCodeLongText("Error", "Fehler")]
        Error
    }
}
