using Briraria;

namespace Dralelin.Modules.OfflineNachrichten
{
    /// <summary>
    /// Enumeration der Zustände der Bestätigung einer Offline-Nachricht
    /// </summary>
    public enum NachrichtBestaetigungStatus
    {
        /// <summary>
        /// Nachricht wurde gesendet
        /// </summary>
        [EnumCodeLongText("", "Gesendet")]
        Gesendet = 0,

        /// <summary>
        /// Nachricht wurde empfangen
        /// </summary>
        [EnumCodeLongText("e", "Empfangen")]
        Empfangen = 1,

        /// <summary>
        /// Nachricht wurde empfangen und gelesen
        /// </summary>
        [EnumCodeLongText("g", "Gelesen")]
        Gelesen = 2,

        /// <summary>
        /// Nachricht wurde empfangen, gelesen und verstanden/bestätigt
        /// </summary>
        [EnumCodeLongText("v", "Gelesen und verstanden")]
        GelesenUndBestaetigt = 3
    }
}
